/*
 * Checks how timedAction parses one script line: its fields, the rule named in the exception that
 * a bad line raises, and how ToString prints it. Clause lines work through static state. A sense
 * clause keeps its timestamp in statTS, and callback clauses may be open only one at a time.
 * trackstate, auxstate, callbackexp and analogread clauses nest on the if/else stack that
 * StackCount and getTop show. Tests therefore open and close clauses in order across several
 * constructor calls.
 */
using System;
using Xunit;

namespace CalroDor.Tests {
    /// <summary>
    /// timedAction's clause state (statTS, the callback counters, the if/else stack) is static:
    /// these tests run one at a time in the "timedAction" collection, and each closes what it opens.
    /// </summary>
    [Collection("timedAction")]
    public class TimedActionTests {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty stack and
        /// no open sense clause.
        /// </summary>
        public TimedActionTests() {
            timedAction.clearINES();
            timedAction.statTS = TimeSpan.MinValue;
        }

        static void Rejects(string line, string rule) {
            // Assert.Throws demands the exact type Exception, so a subclass such as
            // FormatException fails here. The rule only has to appear somewhere in the message.
            Exception ex = Assert.Throws<Exception>(() => new timedAction(line));
            Assert.Contains(rule, ex.Message);
        }

        [Fact]
        public void TrackLineWithReverseParsesAndPrints() {
            timedAction ta = new timedAction("12:30:05 track 3 reverse");
            Assert.Equal(buttonmode.reverse, ta.Bmode);
            // Until Eventtime is set the event column prints 00:00:00.0, and a line with no
            // comment still ends with one space.
            Assert.Equal("12:30:05 track                3 reverse       00:00:00.0 ", ta.ToString());
        }

        [Fact]
        public void ScriptLineFillsItsFieldsOrNamesTheBrokenRule() {
            // Leading blanks, a tab and doubled spaces split the same as single spaces. The tokens
            // after the mode are rejoined, each after one space, giving " half speed".
            timedAction ta = new timedAction("  01:02:03\tpwm  4 200 half   speed ");
            Assert.Equal(new TimeSpan(1, 2, 3), ta.Timespan);
            Assert.Equal(buttontype.pwm, ta.Btype);
            Assert.Equal(4, ta.Bnum);
            Assert.Equal(200, ta.Bmodenum);
            // pwm takes a number in the mode place, so Bmodenum holds 200 and Bmode stays nul.
            Assert.Equal(buttonmode.nul, ta.Bmode);
            Assert.Equal(" half speed", ta.Comment);
            ta.Eventtime = new DateTime(2026, 12, 13, 10, 20, 30, 400);
            // An event time of 10:20:30.400 prints to tenths as 10:20:30.4.
            Assert.Equal("01:02:03 pwm                  4 200           10:20:30.4  half speed", ta.ToString());

            Rejects("01:02:03 aux 9 on", "aux ID is not valid");
            // A line with no mode is not rejected; the object prints as the empty string.
            Assert.Equal("", new timedAction("01:02:03 track 3").ToString());
        }

        [Fact]
        public void ClausesAcrossLinesShareTheirStateUntilTheirEnd() {
            // Opening a sense clause stores its line's time in statTS, and its end line sets
            // statTS back to MinValue.
            new timedAction("00:01:00 sense 2 if");
            Assert.Equal(new TimeSpan(0, 1, 0), timedAction.statTS);
            new timedAction("00:01:00 sense 2 else");
            new timedAction("00:01:00 sense 2 end");
            Assert.Equal(TimeSpan.MinValue, timedAction.statTS);

            new timedAction("00:00:00 callbackif 3 twice");
            // While callbackif 3 is open, any other callback clause is rejected until its end.
            Rejects("00:00:00 callback 5 repeat", "callback must begin a clause after all others have closed");
            new timedAction("00:00:00 callbackif 3 end");

            new timedAction("00:02:00 trackstate 3 if");
            // trackstate and callbackexp clauses nest. getTop shows the top level's type, ID, mode
            // and else flag, and that level's else line turns the flag true.
            new timedAction("00:02:00 callbackexp 4 ifnot");
            Assert.Equal(2, timedAction.StackCount());
            Assert.Equal("callbackexp 4 _ifnot else = false", timedAction.getTop());
            new timedAction("00:02:00 callbackexp 4 else");
            Assert.Equal("callbackexp 4 _ifnot else = true", timedAction.getTop());
            new timedAction("00:02:00 callbackexp 4 end");
            new timedAction("00:02:00 trackstate 3 end");
            Assert.Equal(0, timedAction.StackCount());
        }

        /// <summary>
        /// These cases name the upper limits by type: 12 for track, trackstate and the callbackif
        /// forms, 8 for aux, sense and auxstate, 24 for the callback forms, 6 for pwm and 16 for
        /// analogread. ID 0 is kept for stop or off, program stop, ignore or restore on callbacks,
        /// and pwm value 0. sense has no ID 0 form.
        /// </summary>
        [Theory]
        [InlineData("00:00:00 track 13 forward", "track ID is not valid")]
        [InlineData("00:00:00 aux 9 off", "aux ID is not valid")]
        [InlineData("00:00:00 sense 9 ignore", "sensor ID is not valid")]
        [InlineData("00:00:00 callbackif 13 repeat", "callback ID is not valid, 1-12")]
        [InlineData("00:00:00 callbackifnotgap 13 5", "callback ID is not valid, 1-12")]
        [InlineData("00:00:00 callback 25 repeat", "callback ID is not valid, 1-24")]
        [InlineData("00:00:00 callbackcount 25 once", "ID must be between 1 and 24")]
        [InlineData("00:00:00 callbackifnotcount 13 once", "ID must be between 1 and 12")]
        [InlineData("00:00:00 pwm 7 5", "pwm must be between 1-6")]
        [InlineData("00:00:00 analogread 17 end", "analogread must be between 1-16")]
        [InlineData("00:00:00 trackstate 13 if", "trackstate must have an ID of 1 to 12")]
        [InlineData("00:00:00 auxstate 9 if", "auxstate must have an ID of 1 to 8")]
        [InlineData("00:00:00 program 1 stop", "program stop must have ID 0")]
        [InlineData("00:00:00 track 0 forward", "non stop-off button mode is not valid for ID 0")]
        [InlineData("00:00:00 track 0 stop-1", "clause must have no extra tokens")]
        [InlineData("00:00:00 callbackif 0 execute", "callbackif and callbackifnot may use options ignore or restore for ID 0")]
        [InlineData("00:00:00 callback 0 execute", "callback may use options ignore or restore for ID 0")]
        [InlineData("00:00:00 pwm 0 5", "non zero value is not valid for ID 0")]
        [InlineData("00:00:00 sense 0 if", "unknown command")]
        public void IdsOutsideTheirTypesRangeAreRejected(string line, string rule) {
            Rejects(line, rule);
        }

        /// <summary>
        /// Each upper limit and each allowed ID 0 form parses without throwing.
        /// </summary>
        [Theory]
        [InlineData("00:00:00 track 12 forward")]
        [InlineData("00:00:00 aux 8 on")]
        [InlineData("00:00:00 sense 8 restore")]
        [InlineData("00:00:00 callback 24 ignore")]
        [InlineData("00:00:00 callbackifnot 12 restore")]
        [InlineData("00:00:00 pwm 6 0")]
        [InlineData("00:00:00 track 0 stop")]
        [InlineData("00:00:00 aux 0 off")]
        [InlineData("00:00:00 program 0 stop")]
        [InlineData("00:00:00 callbackif 0 ignore")]
        [InlineData("00:00:00 callback 0 restore")]
        [InlineData("00:00:00 pwm 0 0")]
        public void IdsAtTheEdgesOfTheirRangeAndIdZeroAreAccepted(string line) {
            new timedAction(line);
        }

        /// <summary>
        /// forward and on share forward_on, and stop and off share stop_off, here on an aux line.
        /// </summary>
        [Theory]
        [InlineData("forward", buttonmode.forward_on)]
        [InlineData("on", buttonmode.forward_on)]
        [InlineData("stop", buttonmode.stop_off)]
        [InlineData("off", buttonmode.stop_off)]
        public void ModeWordsAndTheirSynonyms(string word, buttonmode mode) {
            Assert.Equal(mode, new timedAction("00:00:00 aux 3 " + word).Bmode);
        }

        /// <summary>
        /// The mode word splits on '-' into at most three tokens, so forward-1-2-3, with four,
        /// fails. track, sense and callbackexp take no extra token, and a trackstate variant still
        /// needs a clause word.
        /// </summary>
        [Theory]
        [InlineData("00:00:00 train 3 forward", "button type is not valid")]
        [InlineData("00:00:00 track 3 sideways", "button mode is not valid")]
        [InlineData("00:00:00 track 3 forward-1-2-3", "mode must not have more than 3 tokens")]
        [InlineData("00:00:00 track 3 forward-1", "must not have extra mode arguments")]
        [InlineData("00:00:00 sense 3 if-1", "must not have extra mode arguments")]
        [InlineData("00:00:00 sense 3 forward", "button mode command is not valid for sense")]
        [InlineData("00:00:00 callbackexp 3 if-1", "must not have extra mode arguments")]
        [InlineData("00:00:00 trackstatefwd 3 forward", "trackstate must occur with if, ifnot, else or end")]
        [InlineData("00:00:00 callbackcount 5 end", "callbackcount must have option end or options for multiple repeats")]
        [InlineData("00:00:00 callbackifcount 5 once-1-2", "must not have third mode arguments")]
        [InlineData("00:00:00 callbackifcount 5 once-201", "time gap must be a number between 1 and 200")]
        public void ModeWordsAndExtraPartsFollowTheirTypesRules(string line, string rule) {
            Rejects(line, rule);
        }

        [Fact]
        public void PwmAndGapValuesStayInTheirRanges() {
            // pwm values run from 0 to 255 inclusive.
            Assert.Equal(255, new timedAction("00:00:00 pwm 3 255").Bmodenum);
            Rejects("00:00:00 pwm 3 256", "pwm is not between 0 and 255");
            Rejects("00:00:00 pwm 3 128-1", "must not have extra mode arguments");
            // A non-numeric value fails in number parsing with FormatException, not with a named
            // rule.
            Assert.Throws<FormatException>(() => new timedAction("00:00:00 pwm 3 full"));
            // Gaps are 1 to 200 seconds inclusive: 200 and 1 pass, and 201 and 0 fail.
            Assert.Equal(200, new timedAction("00:00:00 callbackgap 24 200").Bmodenum);
            Assert.Equal(1, new timedAction("00:00:00 callbackifgap 12 1").Bmodenum);
            Rejects("00:00:00 callbackgap 3 201", "gap in seconds is not between 1 and 200");
            Rejects("00:00:00 callbackifnotgap 3 0", "gap in seconds is not between 1 and 200");
        }

        /// <summary>
        /// In a repeat mode such as once-5, the second token is the gap in seconds, 1 to 200, and a
        /// third token is rejected.
        /// </summary>
        [Theory]
        [InlineData("00:00:00 callback 5 repeat-0", "callback time gap must be a number between 1 and 200")]
        [InlineData("00:00:00 callback 5 tentimes-201", "callback time gap must be a number between 1 and 200")]
        [InlineData("00:00:00 callbackif 5 once-x", "callbackif time gap must be a number between 1 and 200")]
        [InlineData("00:00:00 callbackifnot 5 once-5-6", "must not have third mode arguments")]
        public void CallbackRepeatGapsAreOneTo200Seconds(string line, string rule) {
            Rejects(line, rule);
        }

        [Fact]
        public void OneCallbackClauseIsOpenAtATime() {
            Rejects("00:00:00 callback 5 end", "callback must end a clause after this clause has opened");
            new timedAction("00:00:00 callbackifnot 2 repeat");
            // The open clause is callbackifnot 2, so an end for callbackif 2 does not match: the
            // end must name the same type.
            Rejects("00:00:00 callbackif 2 end", "callbackif must end a clause after this clause has opened");
            Rejects("00:00:00 callback 7 once", "callback must begin a clause after all others have closed");
            Rejects("00:00:00 callbackifnot 3 twice", "must begin a clause after all others have closed");
            new timedAction("00:00:00 callbackifnot 2 end");
            Rejects("00:00:00 callbackifnot 2 end", "callbackifnot must end a clause after this clause has opened");
            // With no clause open, once-200 opens callback 7 and carries its gap, 200, in
            // Bmodenum2.
            Assert.Equal(200, new timedAction("00:00:00 callback 7 once-200").Bmodenum2);
            new timedAction("00:00:00 callback 7 end");
        }

        [Fact]
        public void CallbackIgnoreRestoreAndExecuteTakeOnlyForce() {
            // These callback lines follow one another without the one-open-clause rule rejecting
            // them, so execute, ignore and restore open no clause. Only execute-force sets
            // IsCbExForce; ignore-force is accepted without setting it.
            Assert.True(new timedAction("00:00:00 callback 3 execute-force").IsCbExForce);
            Assert.True(new timedAction("00:00:00 callbackifnot 3 execute-force").IsCbExForce);
            Assert.False(new timedAction("00:00:00 callbackif 3 execute").IsCbExForce);
            Assert.False(new timedAction("00:00:00 callback 3 ignore-force").IsCbExForce);
            new timedAction("01:02:03 callbackif 3 restore");
            Rejects("00:00:00 callbackif 3 restore-x", "callbackif token 1 must be empty or force");
            // Here only execute is tied to offset 00:00:00, since restore at 01:02:03 passes
            // above.
            Rejects("01:02:03 callback 3 execute", "timer offset must be 00:00:00");
            Rejects("00:00:00 callback 3 forward", "callback clauses do not use this configuration");
        }

        [Fact]
        public void SenseClauseKeepsOneTimestamp() {
            // A sense line outside any clause is accepted and opens nothing, so the ifnot below
            // can still open.
            new timedAction("00:05:00 sense 4 ignore");
            // An else with no sense clause open is rejected by the timestamp rule.
            Rejects("00:01:00 sense 2 else", "else clause must have the same timestamp");
            new timedAction("00:01:00 sense 2 ifnot");
            Assert.Equal(new TimeSpan(0, 1, 0), timedAction.statTS);
            new timedAction("00:01:00 sense 4 restore");
            // Inside the clause every line must share its 00:01:00 time, and a second if or ifnot
            // cannot open.
            Rejects("00:02:00 sense 4 restore", "commands in an if clause must all have the same timestamp");
            Rejects("00:01:00 sense 3 if", "an if or ifnot clause is already started");
            Rejects("00:02:00 sense 2 else", "else clause must have the same timestamp");
            Rejects("00:02:00 sense 2 end", "end clause must have the same timestamp");
            new timedAction("00:01:00 sense 2 end");
            Assert.Equal(TimeSpan.MinValue, timedAction.statTS);
        }

        [Fact]
        public void IfElseEndNestInOrder() {
            // An end on an empty stack is rejected, and getTop throws there too.
            Rejects("00:00:00 trackstate 2 end", "IfNotElseStack is empty");
            Assert.Throws<Exception>(() => timedAction.getTop());
            new timedAction("00:00:00 trackstaterev 3 if");
            new timedAction("00:00:00 auxstate 3 ifnot");
            // Levels close from the top. trackstaterev 3 cannot end while auxstate 3 sits above
            // it, an else must match the top's ID, and a level takes one else only.
            Rejects("00:00:00 trackstaterev 3 end", "top item has wrong IfNotElseType");
            Rejects("00:00:00 auxstate 4 else", "top item has wrong ID number");
            new timedAction("00:00:00 auxstate 3 else");
            Rejects("00:00:00 auxstate 3 else", "top item in IfNotElseStack is already in else mode");
            new timedAction("00:00:00 auxstate 3 end");
            new timedAction("00:00:00 trackstaterev 3 end");
            Assert.Equal(0, timedAction.StackCount());
            // callbackif takes no else, whether as a script line or through setElseINES called on
            // an instance with type callbackif.
            Rejects("00:00:00 callbackif 3 else", "callbackif clauses do not use this configuration");
            Exception ex = Assert.Throws<Exception>(() => new timedAction("00:00:00 track 3 stop").setElseINES(buttontype.callbackif, 3));
            Assert.Contains("callbackif and callbackifnot cannot take an else statement", ex.Message);
        }

        [Theory]
        [InlineData("if-<-512")]
        [InlineData("if->=-0")]
        [InlineData("if-!=-1023")]
        [InlineData("if-0-1023")]
        [InlineData("ifnot-100-900")]
        public void AnalogreadComparesOrTakesARange(string mode) {
            new timedAction("00:00:00 analogread 16 " + mode);
            // The expected top is built from the part before the first '-'. For "ifnot-100-900" it
            // reads "analogread 16 _ifnot else = false". A comparison takes a symbol and a value
            // from 0 to 1023, and two numbers give a range.
            Assert.Equal("analogread 16 " + mode.Split('-')[0].Insert(0, "_") + " else = false", timedAction.getTop());
            new timedAction("00:00:00 analogread 16 else");
            new timedAction("00:00:00 analogread 16 end");
        }

        [Theory]
        [InlineData("ifnot-<-512", "analogread cannot use ifnot for comparisons")]
        [InlineData("if-x-5", "analogread, not a comparison symbol or number")]
        [InlineData("if-1024-5", "analogread not between 0-1023. Mode token 2")]
        [InlineData("if-<-1024", "analogread not between 0-1023.  Mode token 3")]
        [InlineData("if-<", "analogread, not a number")]
        [InlineData("end-1", "analogread else or end must not have extra mode arguments")]
        [InlineData("forward", "analogread must occur with if, ifnot, else or end")]
        public void AnalogreadRejectsBrokenFormsAndLeavesTheStack(string mode, string rule) {
            // Every broken form leaves no level pushed. ifnot works only with a range, not with a
            // comparison.
            Rejects("00:00:00 analogread 3 " + mode, rule);
            Assert.Equal(0, timedAction.StackCount());
        }

        [Theory]
        [InlineData("00:00:05 track 3 forward x", "00:00:05 track                3 forward       00:00:00.0  x")]
        [InlineData("00:00:05 track 3 stop", "00:00:05 track                3 stop          00:00:00.0 ")]
        [InlineData("00:00:05 aux 2 off", "00:00:05 aux                  2 off           00:00:00.0 ")]
        [InlineData("00:00:05 program 0 stop", "00:00:05 program              0 stop          00:00:00.0 ")]
        [InlineData("00:00:05 callbackgap 4 30", "00:00:05 callbackgap          4 30            00:00:00.0 ")]
        [InlineData("00:00:00 callback 14 execute-force", "00:00:00 callback            14 execute-force 00:00:00.0 ")]
        public void ToStringPrintsEachKindsMode(string line, string printed) {
            // Modes print as words, a gap prints as its number, and a comment follows the event
            // column.
            Assert.Equal(printed, new timedAction(line).ToString());
        }
    }
}
