/*
 * Checks ineStack with ineRuntimeStackItem levels pushed by hand. In these cases a level is active
 * when its last constructor argument is true outside else mode, or false inside it. deepLogicVal
 * is true only when every level is active, and true on an empty stack. isTaLastOnStack compares
 * the top level's type and ID with a parsed line.
 */
using Xunit;

namespace CalroDor.Tests {
    /// <summary>timedAction's clause state is static: the tests that touch it run here, one at a time.</summary>
    [CollectionDefinition("timedAction", DisableParallelization = true)]
    public class TimedActionCollection { }

    /// <summary>Compiled into the tests of 003 and of 002, each against its own ineStack.</summary>
    [Collection("timedAction")]
    public class IneStackTests {
        static readonly timedAction sense3 = new timedAction("00:00:00 sense 3 ignore");

        [Fact]
        public void NestedClausesGiveTheirDeepLogicValue() {
            ineStack stack = new ineStack();
            Assert.True(stack.deepLogicVal);
            Assert.Null(stack.inePop());
            Assert.Null(stack.getLast);
            Assert.False(stack.isTaLastOnStack(sense3));

            stack.inePush(new ineRuntimeStackItem(buttontype.trackstate, 2, buttonmode._if, true));
            ineRuntimeStackItem inner = new ineRuntimeStackItem(buttontype.sense, 3, buttonmode._ifnot, false);
            stack.inePush(inner);
            // The inner ifnot level was built with false, so the nest is inactive until that level
            // enters its else part.
            Assert.False(stack.deepLogicVal);
            inner.elseMode = true;
            Assert.True(stack.deepLogicVal);
            Assert.Same(inner, stack.getLast);
            Assert.True(stack.isTaLastOnStack(sense3));

            Assert.Same(inner, stack.inePop());
            Assert.Equal(1, stack.Count);
            Assert.Equal(buttontype.trackstate, stack.getLast.BType);
        }

        [Fact]
        public void AnyInactiveLevelMakesTheNestInactive() {
            ineStack stack = new ineStack();
            ineRuntimeStackItem outer = new ineRuntimeStackItem(buttontype.trackstate, 2, buttonmode._if, true);
            outer.elseMode = true;
            stack.inePush(outer);
            stack.inePush(new ineRuntimeStackItem(buttontype.sense, 3, buttonmode._if, true));
            Assert.False(stack.deepLogicVal);
            // A null push is ignored: the count stays at the two real levels.
            stack.inePush(null);
            Assert.Equal(2, stack.Count);
        }

        [Theory]
        [InlineData("00:00:00 sense 4 ignore")]
        [InlineData("00:00:00 aux 3 on")]
        public void TopMatchesOnlyItsOwnTypeAndId(string line) {
            ineStack stack = new ineStack();
            stack.inePush(new ineRuntimeStackItem(buttontype.sense, 3, buttonmode._if, true));
            // sense 4 differs from the top in ID, and aux 3 differs in type.
            Assert.False(stack.isTaLastOnStack(new timedAction(line)));
        }
    }
}
