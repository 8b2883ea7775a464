/*
 * Parses one whitespace-separated script line of the form time, type, ID, mode with up to two '-'
 * extras, then a free comment, into a timedAction, and rejects any line whose combination of type,
 * ID, mode and extras is not allowed. The constructor splits the line and maps words to buttontype
 * and buttonmode values, then initTimedAction stores the fields and runs the validation.
 * Validation also tracks clause structure across lines through static state shared by every
 * instance: statTS for sense if/else/end blocks, the callbackif and callbackifnot slots for repeat
 * clauses, and IfNotElseStack for nested if/ifnot/else/end blocks of the state, exp and analogread
 * types. Because that state persists between instances, lines must be constructed in script order,
 * and a clause counts as closed only after a later matching end line. ToString renders the action
 * back as a fixed-width row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Globalization;

namespace CalroDor
{
    /// <summary>
    /// One instance per script line; after construction only Eventtime can change.
    /// </summary>
    public class timedAction
    {
        /// <summary>
        /// Time of the open sense if or ifnot clause, or MinValue when none is open; public and
        /// static, so it is shared by every instance and can be set from outside.
        /// </summary>
        public static TimeSpan statTS = TimeSpan.MinValue;
        private string comment;
        /// <summary>
        /// MinValue together with bnum -1 and the nul type and mode marks an object whose
        /// constructor returned early.
        /// </summary>
        private TimeSpan ts = TimeSpan.MinValue;
        private buttontype btype = buttontype.nul;
        private int bnum = -1;
        /// <summary>
        /// Numeric first mode part, set only for pwm and the three gap types; -1 for every other
        /// type.
        /// </summary>
        private int bmodenum = -1;
        /// <summary>
        /// Raw first and second '-' extras of the mode token, empty when absent.
        /// </summary>
        private string bmnum2 = "";
        private string bmnum3 = "";
        private buttonmode bmode = buttonmode.nul;
        private DateTime eventtime = DateTime.MinValue;
        /// <summary>
        /// ID of the open callback or callbackif repeat clause, 0 when none; plain callback clauses
        /// use this slot too.
        /// </summary>
        private static int callbackif = 0;
        /// <summary>
        /// ID of the open callbackifnot repeat clause, 0 when none; opening any of the three kinds
        /// requires both slots to be 0.
        /// </summary>
        private static int callbackifnot = 0;

        /// <summary>
        /// Throws FormatException for a malformed time or ID and Exception for an unknown type, an
        /// unknown mode or a rule violation found by initTimedAction; a line with fewer than four
        /// tokens is not an error.
        /// </summary>
        public timedAction(string line)
        {

            // Splitting on runs of whitespace and dropping empty strings removes leading and
            // trailing blanks, so "  00:00:05   track 3 forward " still yields exactly four
            // tokens.
            string[] toks = Regex.Split(line, @"\s+").Where(s => s != string.Empty).ToArray();

            // Returning here leaves every field at its default, and ToString then yields an empty
            // string, so blank or short lines produce an inert object instead of an error.
            if (toks.Length < 4)
            {
                return;
            }


            // Every token after the fourth is appended with a leading space: "00:00:05 track 3
            // forward start loco" gives the comment " start loco", and that leading space becomes
            // the separator before the comment column in ToString.
            string com = "";
            int i = 0;
            foreach (string token in toks)
            {
                if (i < 4)
                {
                    i++;
                }
                else
                {
                    com = com + " " + token;
                    i++;
                }
            }

            // ParseExact with the invariant culture requires two-digit 24-hour fields, so
            // "0:00:05" or "00:00" throws FormatException. Only TimeOfDay is kept, so the offset
            // is always below 24 hours.
            TimeSpan _ts = DateTime.ParseExact(toks[0], "HH:mm:ss", CultureInfo.InvariantCulture).TimeOfDay;
            // Matching is exact and case-sensitive; any other word maps to nul, which
            // initTimedAction rejects after it has stored the fields.
            buttontype _btype = toks[1] == "track" ? buttontype.track :
                                toks[1] == "aux" ? buttontype.aux :
                                toks[1] == "pwm" ? buttontype.pwm :
                                toks[1] == "sense" ? buttontype.sense :
                                toks[1] == "callbackif" ? buttontype.callbackif :
                                toks[1] == "callbackifnot" ? buttontype.callbackifnot :
                                toks[1] == "callbackifcount" ? buttontype.callbackifcount :
                                toks[1] == "callbackifnotcount" ? buttontype.callbackifnotcount :
                                toks[1] == "trackstate" ? buttontype.trackstate :
                                toks[1] == "trackstaterev" ? buttontype.trackstaterev :
                                toks[1] == "trackstatefwd" ? buttontype.trackstatefwd :
                                toks[1] == "auxstate" ? buttontype.auxstate :
                                toks[1] == "callback" ? buttontype.callback :
                                toks[1] == "program" ? buttontype.program :
                                toks[1] == "callbackifgap" ? buttontype.callbackifgap :
                                toks[1] == "callbackifnotgap" ? buttontype.callbackifnotgap :
                                toks[1] == "callbackifexp" ? buttontype.callbackifexp :
                                toks[1] == "callbackifnotexp" ? buttontype.callbackifnotexp :
                                toks[1] == "callbackexp" ? buttontype.callbackexp :
                                toks[1] == "callbackgap" ? buttontype.callbackgap :
                                toks[1] == "callbackcount" ? buttontype.callbackcount :
                                toks[1] == "analogread" ? buttontype.analogread :
                                buttontype.nul;
            // A non-numeric ID throws FormatException here, before any type-specific range check.
            int _bnum = Int32.Parse(toks[2]);

            // The mode token carries up to two extras joined by '-': "if->=-512" splits into "if",
            // ">=" and "512". Because '-' is the separator, an extra can never be a negative
            // number.
            string[] toks3 = toks[3].Split('-');
            string tok30 = toks3[0];
            string tok31 = ""; //second extra
            string tok32 = ""; //third extra
            if (toks3.Length > 1) tok31 = toks3[1];
            if (toks3.Length > 2) tok32 = toks3[2];
            // A fourth '-' part is rejected; at most two extras are kept.
            if (toks3.Length > 3) throw new Exception("Error: mode must not have more than 3 tokens. " + toks[3] + "\n" + MethodBase.GetCurrentMethod().Name);

            // For pwm and the gap types the first mode part is a number rather than a keyword:
            // "pwm 2 128" gives 128 here. A word in its place throws FormatException from
            // Int32.Parse.
            int _bmodenum = -1; //only used when tok30 is a number
            if (_btype == buttontype.pwm || _btype == buttontype.callbackgap || _btype == buttontype.callbackifgap || _btype == buttontype.callbackifnotgap)
            {
                _bmodenum = Int32.Parse(tok30);
            }

            // A numeric first part matches no keyword, so the mode stays nul; initTimedAction
            // tolerates nul only for pwm and gap types. "on" and "forward" map to one value, as do
            // "stop" and "off".
            buttonmode _bmode = tok30 == "forward" || tok30 == "on" ? buttonmode.forward_on :
                                tok30 == "reverse" ? buttonmode.reverse :
                                tok30 == "stop" || tok30 == "off" ? buttonmode.stop_off :
                                tok30 == "if" ? buttonmode._if :
                                tok30 == "else" ? buttonmode._else :
                                tok30 == "end" ? buttonmode._end :
                                tok30 == "ignore" ? buttonmode.ignore :
                                tok30 == "restore" ? buttonmode.restore :
                                tok30 == "execute" ? buttonmode.execute :
                                tok30 == "ifnot" ? buttonmode._ifnot :
                                tok30 == "repeat" ? buttonmode.repeat :
                                tok30 == "once" ? buttonmode.once :
                                tok30 == "twice" ? buttonmode.twice :
                                tok30 == "thrice" ? buttonmode.thrice :
                                tok30 == "fourtimes" ? buttonmode.fourtimes :
                                tok30 == "fivetimes" ? buttonmode.fivetimes :
                                tok30 == "sixtimes" ? buttonmode.sixtimes :
                                tok30 == "seventimes" ? buttonmode.seventimes :
                                tok30 == "eighttimes" ? buttonmode.eighttimes :
                                tok30 == "ninetimes" ? buttonmode.ninetimes :
                                tok30 == "tentimes" ? buttonmode.tentimes :
                                buttonmode.nul;

            // The raw type and mode words are passed along only so that error messages can quote
            // them.
            initTimedAction(_ts, _btype, _bnum, _bmode, toks[1], tok30, com, _bmodenum, tok31, tok32);

        }

        /// <summary>
        /// Stores all fields first and validates afterwards, so an instance whose validation throws
        /// still holds the parsed values. Validation branches on ID zero, an all-items command,
        /// versus a specific ID, then on the type. Each branch checks the ID range and which extras
        /// are allowed, and the clause types also update the shared static state.
        /// </summary>
        public void initTimedAction(TimeSpan _ts, buttontype _btype, int _bnum, buttonmode _bmode, string typestr, string modestr, string _comment, int _bmodenum, string _tok31, string _tok32)
        {
            ts = _ts;
            btype = _btype;
            bnum = _bnum;
            bmodenum = _bmodenum;
            bmnum2 = _tok31;
            bmnum3 = _tok32;
            bmode = _bmode;
            comment = _comment;
            // Starts unset; within this class only the Eventtime setter changes it later.
            eventtime = DateTime.MinValue;

            if (_btype == buttontype.nul) throw new Exception("Error: button type is not valid. " + typestr + "\n" + MethodBase.GetCurrentMethod().Name);

            // The mode keyword may be missing only for types whose first mode part is numeric;
            // every other type must name a known mode.
            if (_btype != buttontype.callbackifgap && _btype != buttontype.callbackifnotgap && _btype != buttontype.callbackgap && _btype != buttontype.pwm)
            {
                if (_bmode == buttonmode.nul) throw new Exception("Error: button mode is not valid. " + modestr + "\n" + MethodBase.GetCurrentMethod().Name);
            }

            // ID 0 is handled by the final else branch of this method, which has its own narrower
            // rules.
            if (_bnum != 0)
            {
                // These range checks run before the per-type branches, so "track 13 forward" fails
                // here with the track message rather than in the track branch.
                if (_btype == buttontype.track && (_bnum < 1 || _bnum > 12)) throw new Exception("Error: track ID is not valid. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                if (_btype == buttontype.aux && (_bnum < 1 || _bnum > 8)) throw new Exception("Error: aux ID is not valid. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                if (_btype == buttontype.sense && (_bnum < 1 || _bnum > 8)) throw new Exception("Error: sensor ID is not valid. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                if ((_btype == buttontype.callbackif || _btype == buttontype.callbackifnot || _btype == buttontype.callbackifgap || _btype == buttontype.callbackifnotgap) && (_bnum < 1 || _bnum > 12)) throw new Exception("Error: callback ID is not valid, 1-12. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                if ((_btype == buttontype.callback || _btype == buttontype.callbackgap) && (_bnum < 1 || _bnum > 24)) throw new Exception("Error: callback ID is not valid, 1-24. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                // Sense lines do not use IfNotElseStack. Their if/ifnot/else/end clause is tracked
                // by the time in statTS, and every sense line inside an open clause must carry the
                // opening line's time.
                if (_btype == buttontype.sense)
                {
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode != buttonmode._if && _bmode != buttonmode._else && _bmode != buttonmode._end && _bmode != buttonmode.ignore && _bmode != buttonmode.restore && _bmode != buttonmode._ifnot)
                        throw new Exception("Error: button mode command is not valid for sense. " + _bmode + "\n" + MethodBase.GetCurrentMethod().Name);
                    // Opening an if or ifnot records this line's time; a second if or ifnot before
                    // the end throws, so sense clauses never nest. Example: "00:01:00 sense 3 if"
                    // sets statTS to 00:01:00.
                    if (_bmode == buttonmode._if && statTS == TimeSpan.MinValue) statTS = _ts; else if (_bmode == buttonmode._if) throw new Exception("Error: an if or ifnot clause is already started. \n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode == buttonmode._ifnot && statTS == TimeSpan.MinValue) statTS = _ts; else if (_bmode == buttonmode._ifnot) throw new Exception("Error: an if or ifnot clause is already started. \n" + MethodBase.GetCurrentMethod().Name);
                    // Continuing the example, "00:01:00 sense 3 else" passes while "00:01:30 sense
                    // 3 else" throws. An else or end with no open clause is compared against
                    // MinValue and so also throws.
                    if (_bmode == buttonmode._else && statTS != _ts) throw new Exception("Error: else clause must have the same timestamp as initial if clause. \n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode == buttonmode._end && statTS != _ts) throw new Exception("Error: end clause must have the same timestamp as initial if clause. \n" + MethodBase.GetCurrentMethod().Name);
                    // The reset comes before the check below, so the end line itself is compared
                    // with MinValue and passes.
                    if (_bmode == buttonmode._end) statTS = TimeSpan.MinValue;
                    // This catches ignore and restore lines while a clause is open: they must also
                    // carry the clause's time.
                    if (statTS != TimeSpan.MinValue && statTS != _ts) throw new Exception("Error: commands in an if clause must all have the same timestamp. \n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: sense clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callback)
                {
                    // Callback, callbackif and callbackifnot share one layout: a repeat-family
                    // mode opens a clause and may carry a gap as its first extra, end closes it,
                    // and ignore, restore and execute take an optional "force" flag.
                    if (bmnum3 != "") throw new Exception("Error: must not have third mode arguments. " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    // The throw fires when the offset is not 00:00:00. Repeat, end, ignore and
                    // restore modes bypass it.
                    if (!multiRepeatMode(_bmode) && _bmode != buttonmode._end && (_ts.Hours != 0 || _ts.Minutes != 0 || _ts.Seconds != 0) && _bmode != buttonmode.ignore && _bmode != buttonmode.restore)
                    {
                        throw new Exception("Error: callback must have option repeat or options for multiple repeats or the end option and timer offset must be 00:00:00. \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    // The repeat-family modes are repeat and once through tentimes, as tested in
                    // multiRepeatMode.
                    if (multiRepeatMode(_bmode))
                    {
                        // Bmodenum2 re-parses the extra just stored in bmnum2 and yields -1 when
                        // it is not an integer, so "repeat-abc" fails here just like "repeat-0" or
                        // "repeat-250". An empty extra skips the check.
                        if (_tok31 != "" && (Bmodenum2 < 1 || Bmodenum2 > 200)) throw new Exception("Error: callback time gap must be a number between 1 and 200 inclusive.");
                        if (_bnum < 1 || _bnum > 24) throw new Exception("Error: callback ID must be between 1 and 24 inc (a). \n" + MethodBase.GetCurrentMethod().Name);
                        // The opener needs both static slots to be zero, so at most one callback,
                        // callbackif or callbackifnot clause can be open at a time, and a second
                        // opener throws until the first is ended.
                        if (callbackif == 0 && callbackifnot == 0)
                        {
                            callbackif = _bnum;
                        }
                        else throw new Exception("Error: callback must begin a clause after all others have closed. \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._end)
                    {
                        if (_bnum < 1 || _bnum > 24) throw new Exception("Error: callback ID must be between 1 and 24 inc (b). \n" + MethodBase.GetCurrentMethod().Name);
                        // The end is accepted whenever the shared slot holds an open callback or
                        // callbackif clause, and it clears that slot.
                        if (callbackif > 0 && callbackifnot == 0)
                        {
                            callbackif = 0;
                        }
                        else throw new Exception("Error: callback must end a clause after this clause has opened. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                        if (_tok31 != "" || _tok32 != "") throw new Exception("Error: callback end clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);

                    }
                    else if (_bmode == buttonmode.ignore || _bmode == buttonmode.restore || _bmode == buttonmode.execute)
                    {
                        // By C# precedence this reads as: the first extra is neither "force" nor
                        // empty, or the second extra is non-empty. So "execute-force" passes and
                        // "execute-force-x" or "ignore-now" throw. IsCbExForce later reports the
                        // execute-force form.
                        if (_tok31 != "force" && _tok31 != "" || _tok32 != "") throw new Exception("Error: callback token 1 must be empty or force and token 2 must be empty. " + _tok31 + "-" + _tok32 + "\n" + MethodBase.GetCurrentMethod().Name);
                        if (_bnum < 0 || _bnum > 24) throw new Exception("Error: callback ID must be between 0 and 24 inc (c). \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else
                    {
                        // Any other mode, such as forward or if, is rejected for callbacks.
                        throw new Exception("Error: callback clauses do not use this configuration.");
                    }
                }
                else if (_btype == buttontype.callbackif)
                {
                    // Same rules as for a plain callback, but IDs are limited to 1-12. Opening
                    // stores the ID in callbackif, the slot plain callbacks also use.
                    if (bmnum3 != "") throw new Exception("Error: must not have third mode arguments. " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (!multiRepeatMode(_bmode) && _bmode != buttonmode._end && (_ts.Hours != 0 || _ts.Minutes != 0 || _ts.Seconds != 0) && _bmode != buttonmode.ignore && _bmode != buttonmode.restore)
                    {
                        throw new Exception("Error: callbackif must have option repeat or options for multiple repeats or the end option and timer offset must be 00:00:00. \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    if (multiRepeatMode(_bmode))
                    {
                        if (_tok31 != "" && (Bmodenum2 < 1 || Bmodenum2 > 200)) throw new Exception("Error: callbackif time gap must be a number between 1 and 200 inclusive.");
                        if (_bnum < 1 || _bnum > 12) throw new Exception("Error: callbackif ID must be between 1 and 12 inc (a). \n" + MethodBase.GetCurrentMethod().Name);
                        // An opener throws while any callback clause, of any of the three kinds,
                        // is still open.
                        if (callbackif == 0 && callbackifnot == 0)
                        {
                            callbackif = _bnum;
                        }
                        else throw new Exception("Error: callbackif must begin a clause after all others have closed. \n" + MethodBase.GetCurrentMethod().Name);

                    }
                    else if (_bmode == buttonmode._end)
                    {
                        if (_bnum < 1 || _bnum > 12) throw new Exception("Error: callbackif ID must be between 1 and 12 inc (b). \n" + MethodBase.GetCurrentMethod().Name);
                        if (callbackif > 0 && callbackifnot == 0)
                        {
                            callbackif = 0;
                        }
                        else throw new Exception("Error: callbackif must end a clause after this clause has opened. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                        if (_tok31 != "" || _tok32 != "") throw new Exception("Error: callbackif end clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);

                    }
                    else if (_bmode == buttonmode.ignore || _bmode == buttonmode.restore || _bmode == buttonmode.execute)
                    {
                        if (_tok31 != "force" && _tok31 != "" || _tok32 != "") throw new Exception("Error: callbackif token 1 must be empty or force and token 2 must be empty. " + _tok31 + "-" + _tok32 + "\n" + MethodBase.GetCurrentMethod().Name);
                        if (_bnum < 0 || _bnum > 12) throw new Exception("Error: callbackif ID must be between 0 and 12 inc (c). \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else
                    {
                        throw new Exception("Error: callbackif clauses do not use this configuration.");
                    }
                }
                else if (_btype == buttontype.callbackifnot)
                {
                    if (bmnum3 != "") throw new Exception("Error: must not have third mode arguments. " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (!multiRepeatMode(_bmode) && _bmode != buttonmode._end && (_ts.Hours != 0 || _ts.Minutes != 0 || _ts.Seconds != 0) && _bmode != buttonmode.ignore && _bmode != buttonmode.restore)
                    {
                        throw new Exception("Error: callbackifnot must have option repeat or options for multiple repeats or the end option and timer offset must be 00:00:00. \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    if (multiRepeatMode(_bmode))
                    {
                        if (_tok31 != "" && (Bmodenum2 < 1 || Bmodenum2 > 200)) throw new Exception("Error: callbackifnot time gap must be a number between 1 and 200 inclusive.");
                        if (_bnum < 1 || _bnum > 12) throw new Exception("Error: callbackifnot ID must be between 1 and 12 inc (a). \n" + MethodBase.GetCurrentMethod().Name);
                        // callbackifnot keeps its own slot, but opening it still requires both
                        // slots to be zero.
                        if (callbackif == 0 && callbackifnot == 0)
                        {
                            callbackifnot = _bnum;
                        }
                        else throw new Exception("Error: callbackif must begin a clause after all others have closed. \n" + MethodBase.GetCurrentMethod().Name);

                    }
                    else if (_bmode == buttonmode._end)
                    {
                        if (_bnum < 1 || _bnum > 12) throw new Exception("Error: callbackifnot ID must be between 1 and 12 inc (b). \n" + MethodBase.GetCurrentMethod().Name);
                        // Only a callbackifnot end can clear this slot; a callback or callbackif
                        // end while it is open throws in its own branch.
                        if (callbackif == 0 && callbackifnot > 0)
                        {
                            callbackifnot = 0;
                        }
                        else throw new Exception("Error: callbackifnot must end a clause after this clause has opened. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                        if (_tok31 != "" || _tok32 != "") throw new Exception("Error: callbackifnot end clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);

                    }
                    else if (_bmode == buttonmode.ignore || _bmode == buttonmode.restore || _bmode == buttonmode.execute)
                    {
                        if (_tok31 != "force" && _tok31 != "" || _tok32 != "") throw new Exception("Error: callbackifnot token 1 must be empty or force and token 2 must be empty. " + _tok31 + "-" + _tok32 + "\n" + MethodBase.GetCurrentMethod().Name);
                        if (_bnum < 0 || _bnum > 12) throw new Exception("Error: callbackifnot ID must be between 0 and 12 inc (c). \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else
                    {
                        throw new Exception("Error: callbackifnot clauses do not use this configuration.");
                    }
                }
                else if (_btype == buttontype.program)
                {
                    // A program line with a non-zero ID is always rejected; "program 0 stop"
                    // passes through the ID-zero branch instead.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments.");
                    throw new Exception("Error: program stop must have ID 0 (for all). ");
                }
                else if (_btype == buttontype.callbackcount)
                {
                    // Count types need a repeat-family mode and accept an optional gap of 1-200.
                    // Unlike callback clauses they leave the static slots untouched and do not
                    // restrict the time offset.
                    if (bmnum3 != "") throw new Exception("Error: must not have third mode arguments. " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" && (Bmodenum2 < 1 || Bmodenum2 > 200)) throw new Exception("Error: callbackcount time gap must be a number between 1 and 200 inclusive.");
                    if (_bnum < 1 || _bnum > 24) throw new Exception("Error: callbackifcount ID must be between 1 and 24 inc. \n" + MethodBase.GetCurrentMethod().Name);
                    if (!multiRepeatMode(_bmode)) throw new Exception("Error: callbackcount must have option end or options for multiple repeats\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callbackifcount || _btype == buttontype.callbackifnotcount)
                {
                    if (bmnum3 != "") throw new Exception("Error: must not have third mode arguments. " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" && (Bmodenum2 < 1 || Bmodenum2 > 200)) throw new Exception("Error: callbackifcount or callbackifnotcount time gap must be a number between 1 and 200 inclusive.");
                    if (_bnum < 1 || _bnum > 12) throw new Exception("Error: callbackifcount or callbackifnotcount ID must be between 1 and 12 inc. \n" + MethodBase.GetCurrentMethod().Name);
                    if (!multiRepeatMode(_bmode)) throw new Exception("Error: callbackifcount or callbackifnotcount must have option end or options for multiple repeats\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callbackexp)
                {
                    // The exp, state and analogread types form nested clauses on IfNotElseStack:
                    // if or ifnot pushes an entry, else marks the top entry, and end pops it. An
                    // else or end must name the same type and ID as the top entry.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode != buttonmode._if && _bmode != buttonmode._ifnot && _bmode != buttonmode._else && _bmode != buttonmode._end)
                    {
                        throw new Exception("Error: callbackexp must occur with if, ifnot, else or end. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._if || _bmode == buttonmode._ifnot) pushINES(_btype, _bnum, _bmode);
                    else if (_bmode == buttonmode._else) setElseINES(_btype, _bnum);
                    else if (_bmode == buttonmode._end) setEndINES(_btype, _bnum);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: exp clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callbackifexp || _btype == buttontype.callbackifnotexp)
                {
                    // Same clause rules as callbackexp, but each of the two types is its own stack
                    // type, so an if opened with one must be closed with the same one.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode != buttonmode._if && _bmode != buttonmode._ifnot && _bmode != buttonmode._else && _bmode != buttonmode._end)
                    {
                        throw new Exception("Error: callbackifexp or callbackifnotexp must occur with if, ifnot, else or end. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._if || _bmode == buttonmode._ifnot) pushINES(_btype, _bnum, _bmode);
                    else if (_bmode == buttonmode._else) setElseINES(_btype, _bnum);
                    else if (_bmode == buttonmode._end) setEndINES(_btype, _bnum);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: exp clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.trackstate || _btype == buttontype.trackstatefwd || _btype == buttontype.trackstaterev)
                {
                    // The three track state types share this branch, but each is a different stack
                    // type: "trackstate 2 if" can only be closed by "trackstate 2 end", not by a
                    // trackstatefwd end.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode != buttonmode._if && _bmode != buttonmode._ifnot && _bmode != buttonmode._else && _bmode != buttonmode._end)
                    {
                        throw new Exception("Error: trackstate must occur with if, ifnot, else or end. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._if || _bmode == buttonmode._ifnot) pushINES(_btype, _bnum, _bmode);
                    else if (_bmode == buttonmode._else) setElseINES(_btype, _bnum);
                    else if (_bmode == buttonmode._end) setEndINES(_btype, _bnum);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: trackstatexxx clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.auxstate)
                {
                    // Aux state clauses follow the same push, else and pop rules, with IDs checked
                    // in pushINES only on the if and ifnot path.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_bmode != buttonmode._if && _bmode != buttonmode._ifnot && _bmode != buttonmode._else && _bmode != buttonmode._end)
                    {
                        throw new Exception("Error: auxstate must occur with if, ifnot, else or end. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._if || _bmode == buttonmode._ifnot) pushINES(_btype, _bnum, _bmode);
                    else if (_bmode == buttonmode._else) setElseINES(_btype, _bnum);
                    else if (_bmode == buttonmode._end) setEndINES(_btype, _bnum);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: auxstate clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callbackifgap || _btype == buttontype.callbackifnotgap || _btype == buttontype.callbackgap)
                {
                    // Gap lines take their seconds from the numeric first mode part: "callbackgap
                    // 5 30" gives 30. callbackgap IDs reach 24, the if and ifnot variants 12.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_btype == buttontype.callbackgap)
                    {
                        if (_bnum < 1 || _bnum > 24) throw new Exception("Error: callbackgap must be between 1-24 inclusive.");
                    }
                    else
                    {
                        if (_bnum < 1 || _bnum > 12) throw new Exception("Error: callbackifgap or callbackifnotgap must be between 1-12 inclusive.");
                    }
                    // bmodenum is parsed for these types in the constructor, so this checks the
                    // number actually written; 0 or 201 throws.
                    if (_bmodenum < 1 || _bmodenum > 200)
                    {
                        throw new Exception("Error: callbackgap, callbackifgap or callbackifnotgap gap in seconds is not between 1 and 200 inclusive. \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: gap clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.pwm)
                {
                    // pwm needs an ID of 1-6 and a value of 0-255 from the first mode part: "pwm 3
                    // 255" passes and "pwm 3 256" throws.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_bnum < 1 || _bnum > 6) throw new Exception("Error: pwm must be between 1-6 inclusive.");
                    if (_bmodenum < 0 || _bmodenum > 255)
                    {
                        throw new Exception("Error: pwm is not between 0 and 255 inclusive. \n" + MethodBase.GetCurrentMethod().Name);
                    }
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: pwm clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);

                }
                else if (_btype == buttontype.analogread)
                {
                    // analogread IDs range up to 16, wider than the other types.
                    if (_bnum < 1 || _bnum > 16) throw new Exception("Error: analogread must be between 1-16 inclusive.");
                    // analogread if and ifnot take two extras: either a comparison operator and a
                    // threshold, as in "if->=-512", or two numbers, as in "if-300-700". else and
                    // end take none.
                    if (_bmode != buttonmode._if && _bmode != buttonmode._ifnot && _bmode != buttonmode._else && _bmode != buttonmode._end)
                    {
                        throw new Exception("Error: analogread must occur with if, ifnot, else or end. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._else || _bmode == buttonmode._end)
                    {
                        if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: analogread else or end must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    }
                    else if (_bmode == buttonmode._if || _bmode == buttonmode._ifnot)
                    {
                        // When the first extra is one of the six operators, only a plain if is
                        // allowed; ifnot throws.
                        if (bmnum2 == "<" || bmnum2 == "<=" || bmnum2 == ">" || bmnum2 == ">=" || bmnum2 == "=" || bmnum2 == "!=")
                        {
                            //comparison
                            if (_bmode == buttonmode._ifnot) throw new Exception("Error: analogread cannot use ifnot for comparisons. " + bmnum2 + "\n" + MethodBase.GetCurrentMethod().Name);
                        }
                        else
                        {
                            //no comparison 
                            int modeValue2 = -1;
                            // Convert.ToInt32 throws for empty or non-numeric text, and that is
                            // rethrown with the analogread message, so an if with no extras fails
                            // here.
                            try
                            {
                                modeValue2 = Convert.ToInt32(bmnum2);
                            }
                            catch (Exception)
                            {
                                throw new Exception("Error: analogread, not a comparison symbol or number. " + bmnum2 + "\n" + MethodBase.GetCurrentMethod().Name);
                            }
                            if (modeValue2 < 0 || modeValue2 > 1023) throw new Exception("Error: analogread not between 0-1023. Mode token 2. " + modeValue2 + "\n" + MethodBase.GetCurrentMethod().Name);
                        }

                        // The second extra is required for if and ifnot whichever form the first
                        // took, so "if->=" alone throws here.
                        int modeValue3 = -1;
                        try
                        {
                            modeValue3 = Convert.ToInt32(bmnum3);
                        }
                        catch (Exception)
                        {
                            throw new Exception("Error: analogread, not a number. " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                        }
                        if (modeValue3 < 0 || modeValue3 > 1023) throw new Exception("Error: analogread not between 0-1023.  Mode token 3. " + modeValue3 + "\n" + MethodBase.GetCurrentMethod().Name);

                        // Pushing happens only after both extras pass, so a rejected analogread if
                        // leaves the stack unchanged.
                        pushINES(_btype, _bnum, _bmode);
                    }
                    // For else and end the extras check above has already passed, so these update
                    // the stack just as for the other clause types.
                    if (_bmode == buttonmode._else) setElseINES(_btype, _bnum);
                    if (_bmode == buttonmode._end) setEndINES(_btype, _bnum);
                }
                else if (_btype == buttontype.track)
                {
                    // Plain track and aux commands accept only a mode keyword; any extra after a
                    // '-', such as "forward-5", throws.
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: track clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.aux)
                {
                    if (bmnum2 != "" || bmnum3 != "") throw new Exception("Error: must not have extra mode arguments. " + bmnum2 + " " + bmnum3 + "\n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: aux clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    // Concatenating this calls ToString, which already shows the fields stored at
                    // the top of the method.
                    throw new Exception("Error: unknown command " + this + "\n" + MethodBase.GetCurrentMethod().Name);
                }
            }
            else //bnum is zero
            {
                // ID 0 addresses all items, and track, aux and program accept only stop or off
                // there, as in "00:00:00 track 0 stop".
                if (_btype == buttontype.track || _btype == buttontype.aux || _btype == buttontype.program)
                {
                    if (_bmode != buttonmode.stop_off) throw new Exception("Error: non stop-off button mode is not valid for ID 0 (all). \n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callbackif || _btype == buttontype.callbackifnot)
                {
                    // With ID 0 the callback types support only ignore and restore, and neither
                    // the time offset nor the clause slots are checked, so these lines may appear
                    // at any time, even inside an open clause.
                    if (_bmode != buttonmode.ignore && _bmode != buttonmode.restore) throw new Exception("Error: callbackif and callbackifnot may use options ignore or restore for ID 0 (all). \n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.callback)
                {
                    if (_bmode != buttonmode.ignore && _bmode != buttonmode.restore) throw new Exception("Error: callback may use options ignore or restore for ID 0 (all). \n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else if (_btype == buttontype.pwm)
                {
                    // "pwm 0 0" is the only all-channel pwm form; any non-zero value throws.
                    if (_bmodenum != 0) throw new Exception("Error: non zero value is not valid for ID 0 (all). \n" + MethodBase.GetCurrentMethod().Name);
                    if (_tok31 != "" || _tok32 != "") throw new Exception("Error: clause must have no extra tokens. " + _bnum + "\n" + MethodBase.GetCurrentMethod().Name);
                }
                else
                {
                    // Other types, such as sense or any stack clause type, have no ID 0 form.
                    throw new Exception("Error: unknown command " + this + "\n" + MethodBase.GetCurrentMethod().Name);
                }

            }
        }

        /// <summary>
        /// Offset from the parsed time column, always below 24 hours.
        /// </summary>
        public TimeSpan Timespan
        {
            get
            {
                return ts;
            }
        }

        public buttontype Btype
        {
            get
            {
                return btype;
            }
        }

        public int Bnum
        {
            get
            {
                return bnum;
            }
        }

        /// <summary>
        /// Returns the value stored at construction; unlike Bmodenum2 it is not re-parsed.
        /// </summary>
        public int Bmodenum
        {
            get
            {
                return bmodenum;
            }
        }

        /// <summary>
        /// Parses the first extra on every read and returns -1 when it is empty or not an integer,
        /// so a missing extra and an unparsable one look the same. Since '-' separates extras, a
        /// real value is never negative.
        /// </summary>
        public int Bmodenum2
        {
            get
            {
                int modeValue2 = -1;
                try
                {
                    modeValue2 = Convert.ToInt32(bmnum2);
                }
                catch (Exception)
                {
                }

                return modeValue2;

            }
        }

        /// <summary>
        /// Same parse-on-read rule for the second extra, for example the analogread threshold.
        /// </summary>
        public int Bmodenum3
        {
            get
            {
                int modeValue3 = -1;
                try
                {
                    modeValue3 = Convert.ToInt32(bmnum3);
                }
                catch (Exception)
                {
                }
                return modeValue3;

            }
        }

        /// <summary>
        /// Raw strings, empty when absent; the analogread comparison operators are available only
        /// through these.
        /// </summary>
        public string Bmodenum2str
        {
            get
            {

                return bmnum2;
            }
        }

        public string Bmodenum3str
        {
            get
            {

                return bmnum3;
            }
        }

        public buttonmode Bmode
        {
            get
            {
                return bmode;
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }

        }

        /// <summary>
        /// The only settable public state. initTimedAction resets it, and ToString prints it to
        /// tenths of a second.
        /// </summary>
        public DateTime Eventtime
        {
            get
            {
                return eventtime;
            }
            set
            {
                eventtime = value;
            }
        }

        /// <summary>
        /// True only for execute-force on callback, callbackif or callbackifnot; ignore-force and
        /// restore-force pass validation but return false here.
        /// </summary>
        public bool IsCbExForce
        {
            get
            {
                return (btype == buttontype.callback || btype == buttontype.callbackif || btype == buttontype.callbackifnot) && bmode == buttonmode.execute && bmnum2 == "force";
            }
        }

        /// <summary>
        /// Empties the stack shared by every instance; statTS and the callback slots are left as
        /// they are.
        /// </summary>
        public static void clearINES()
        {
            IfNotElseStack.Clear();
        }

        /// <summary>
        /// Entries are appended to the end of the list, which acts as the top.
        /// </summary>
        public void pushINES(buttontype _ifNotElseType, int _bNum, buttonmode _ifOrIfnot)
        {
            // These two types require an empty stack, so they can neither nest inside nor contain
            // another entry, and they also need a repeat-family mode.
            if (_ifNotElseType == buttontype.callbackif || _ifNotElseType == buttontype.callbackifnot)
            {
                if (IfNotElseStack.Count() != 0 || _bNum <= 0 || _bNum > 12) throw new Exception("Error: callbackif and callbackifnot cannot be nested and ID must be from 1 to 8.\n" + MethodBase.GetCurrentMethod().Name);
                if (!multiRepeatMode(_ifOrIfnot)) throw new Exception("Error: multiRepeatMode required for callbackif and callbackifnot.\n" + MethodBase.GetCurrentMethod().Name);
            }
            // Types not listed here are pushed without an ID check, so they rely on the range
            // checks in initTimedAction.
            if (_ifNotElseType == buttontype.sense && (_bNum <= 0 || _bNum > 8)) throw new Exception("Error: sense must have an ID of 1 to 8.\n" + MethodBase.GetCurrentMethod().Name);
            if (_ifNotElseType == buttontype.trackstate && (_bNum <= 0 || _bNum > 12)) throw new Exception("Error: trackstate must have an ID of 1 to 12.\n" + MethodBase.GetCurrentMethod().Name);
            if (_ifNotElseType == buttontype.auxstate && (_bNum <= 0 || _bNum > 8)) throw new Exception("Error: auxstate must have an ID of 1 to 8.\n" + MethodBase.GetCurrentMethod().Name);
            IfNotElseStack.Add(new ifNotElseStackItem(_ifNotElseType, _bNum, _ifOrIfnot));
        }

        /// <summary>
        /// Removes and returns the last entry; an empty stack throws instead of returning null.
        /// </summary>
        public ifNotElseStackItem popINES()
        {
            if (IfNotElseStack.Count == 0) throw new Exception("Error: IfNotElseStack is empty.\n" + MethodBase.GetCurrentMethod().Name);

            ifNotElseStackItem ret = IfNotElseStack.Last();
            IfNotElseStack.RemoveAt(IfNotElseStack.Count - 1);

            return ret;
        }

        /// <summary>
        /// Returns the top entry without removing it. setElseINES sets elseMode through this
        /// reference, so the change stays on the entry held in the list.
        /// </summary>
        public ifNotElseStackItem getTopINES()
        {
            if (IfNotElseStack.Count == 0) throw new Exception("Error: IfNotElseStack is empty.\n" + MethodBase.GetCurrentMethod().Name);

            return IfNotElseStack.Last();
        }

        /// <summary>
        /// An instance method, but it counts the static stack, giving the same result as
        /// StackCount.
        /// </summary>
        public int getCountINES()
        {

            return IfNotElseStack.Count();

        }

        /// <summary>
        /// An else is allowed once per entry: after "trackstate 2 if" and "trackstate 2 else", a
        /// second "trackstate 2 else" throws because elseMode is already set.
        /// </summary>
        public void setElseINES(buttontype _ifNotElseType, int _bNum)
        {
            if (_ifNotElseType == buttontype.callbackif || _ifNotElseType == buttontype.callbackifnot) throw new Exception("Error: callbackif and callbackifnot cannot take an else statement.\n" + MethodBase.GetCurrentMethod().Name);
            if (IfNotElseStack.Count == 0) throw new Exception("Error: IfNotElseStack is empty\n" + MethodBase.GetCurrentMethod().Name);
            if (getTopINES().elseMode) throw new Exception("Error: top item in IfNotElseStack is already in else mode\n" + MethodBase.GetCurrentMethod().Name);
            if (getTopINES().BNum != _bNum) throw new Exception("Error: top item has wrong ID number\n" + MethodBase.GetCurrentMethod().Name);
            if (getTopINES().BType != _ifNotElseType) throw new Exception("Error: top item has wrong IfNotElseType\n" + MethodBase.GetCurrentMethod().Name);
            getTopINES().elseMode = true;
        }

        /// <summary>
        /// Ends must close the innermost clause first: after "trackstate 2 if" and "auxstate 3 if",
        /// "trackstate 2 end" throws on the type mismatch until "auxstate 3 end" pops the inner
        /// entry. An end does not require a preceding else.
        /// </summary>
        public void setEndINES(buttontype _ifNotElseType, int _bNum)
        {
            if (IfNotElseStack.Count == 0) throw new Exception("Error: IfNotElseStack is empty\n" + MethodBase.GetCurrentMethod().Name);
            if (getTopINES().BNum != _bNum) throw new Exception("Error: top item has wrong ID number\n" + MethodBase.GetCurrentMethod().Name);
            if (getTopINES().BType != _ifNotElseType) throw new Exception("Error: top item has wrong IfNotElseType\n" + MethodBase.GetCurrentMethod().Name);
            popINES();
        }

        /// <summary>
        /// Builds one fixed-width row with columns for time, type, ID, mode, event time and
        /// comment.
        /// </summary>
        public override string ToString()
        {
            // This matches the object left by the constructor's early return for short lines.
            if (bnum == -1 && btype == buttontype.nul && bmode == buttonmode.nul)
            {
                return "";
            }
            string timeText = "";
            try
            {
                // The custom format prints hours, minutes and seconds with escaped colons; if
                // formatting fails the time column is left empty.
                timeText = ts.ToString(@"hh\:mm\:ss");
            }
            catch (Exception) { }


            string modeText = "";
            if (btype == buttontype.program)
            {
                // A valid program line can only be "program 0 stop", so any other mode prints
                // "error".
                modeText = bmode == buttonmode.stop_off ? "stop" : "error";

            }
            else if (btype == buttontype.track)
            {
                // Track shows "forward" for forward_on and "stop" for stop_off. Other modes print
                // the enum name with only leading and trailing underscores trimmed, so _if prints
                // "if".
                modeText = bmode != buttonmode.stop_off ? bmode != buttonmode.forward_on ? bmode.ToString().Trim('_') : "forward" : "stop";
            }
            else if (btype == buttontype.aux)
            {
                // Aux shows "off" for stop_off and otherwise the trimmed enum name, so an "on"
                // line prints "forward_on".
                modeText = bmode != buttonmode.stop_off ? bmode.ToString().Trim('_') : "off";
            }
            else
            {
                // pwm and gap lines have a nul mode, so their numeric value is printed instead.
                // Only the first extra is appended after '-': "repeat-30" round-trips, while the
                // second extra is not shown.
                if (bmode == buttonmode.nul) modeText = bmodenum.ToString(); else modeText = bmode.ToString().Trim('_');
                if (Bmodenum2str != "") modeText += "-" + Bmodenum2str;
            }

            // The type is padded to 19 characters, the ID right-aligned in 2 and the mode padded
            // to 13. The comment carries its own leading space. An unset event time prints as
            // "00:00:00.0".
            return timeText + " " + btype.ToString().PadRight(19) + " " + bnum.ToString().PadLeft(2) + " " + modeText.PadRight(13) + " " + eventtime.ToString(@"HH:mm:ss.f") + " " + comment;
        }

        /// <summary>
        /// Returns true for the eleven repeat-family modes, repeat and once through tentimes; every
        /// other mode, nul included, gives false.
        /// </summary>
        private bool multiRepeatMode(buttonmode _bmode)
        {
            if (
            _bmode != buttonmode.repeat &&
            _bmode != buttonmode.once &&
            _bmode != buttonmode.twice &&
            _bmode != buttonmode.thrice &&
            _bmode != buttonmode.fourtimes &&
            _bmode != buttonmode.fivetimes &&
            _bmode != buttonmode.sixtimes &&
            _bmode != buttonmode.seventimes &&
            _bmode != buttonmode.eighttimes &&
            _bmode != buttonmode.ninetimes &&
            _bmode != buttonmode.tentimes) return false; else return true;

        }

        /// <summary>
        /// Applies the same test to this instance's own mode.
        /// </summary>
        public bool multiRepeatMode()
        {
            return multiRepeatMode(bmode);
        }

        /// <summary>
        /// A list used as a stack whose last element is the top; it is static, so it is shared by
        /// every instance and persists until clearINES empties it.
        /// </summary>
        private static List<ifNotElseStackItem> IfNotElseStack = new List<ifNotElseStackItem>();

        /// <summary>
        /// Static count of the open stack clauses.
        /// </summary>
        public static int StackCount()
        {
            return IfNotElseStack.Count();
        }

        /// <summary>
        /// Returns the string form of the innermost open clause, and throws when none is open.
        /// </summary>
        public static string getTop()
        {
            if (IfNotElseStack.Count == 0) throw new Exception("Error: IfNotElseStack is empty.\n" + MethodBase.GetCurrentMethod().Name);

            return IfNotElseStack.Last().ToString();
        }

    }
}
