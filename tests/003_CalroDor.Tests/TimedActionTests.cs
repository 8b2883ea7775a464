using System;
using Xunit;

namespace CalroDor.Tests {
    public class TimedActionTests {
        [Fact]
        public void TrackLineWithReverseParsesAndPrints() {
            timedAction ta = new timedAction("12:30:05 track 3 reverse");
            Assert.Equal(buttonmode.reverse, ta.Bmode);
            Assert.Equal("12:30:05 track                3 reverse       00:00:00.0 ", ta.ToString());
        }
    }
}
