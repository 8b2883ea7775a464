/*
 * Tracks nested if, ifnot and else blocks while a program runs. Each level records the button
 * type, its number, its if or ifnot mode and whether its else branch is active, and the runtime
 * item adds the condition's evaluated value. ineStack is a list used as a stack: push adds to the
 * end, pop removes from the end. deepLogicVal combines all open levels to tell whether the current
 * position is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalroDor
{
    public class ifNotElseStackItem
    {
        protected buttontype bType;
        protected int bNum;
        protected buttonmode bMode;  // if or ifnot

        /// <summary>
        /// Set when the else branch of this level is entered; deepLogicVal inverts the level's
        /// value while it is true.
        /// </summary>
        bool isElse;
        public bool elseMode
        {
            get { return isElse; }
            set { isElse = value; }
        }

        public ifNotElseStackItem(buttontype _ifNotElseType, int _bNum, buttonmode _ifOrIfnot)
        {
            bType = _ifNotElseType;
            bNum = _bNum;
            bMode = _ifOrIfnot;
        }
        public buttontype BType
        {
            get { return bType; }
        }

        public int BNum
        {
            get { return bNum; }
        }

        public buttonmode BMode
        {
            get { return bMode; }
        }

	public override string ToString() {
		return bType.ToString() +" "+ bNum +" "+ bMode.ToString()+ " "+ (elseMode ? "else = true" : "else = false" );	
	}
    }

    public class ineRuntimeStackItem : ifNotElseStackItem
    {
        protected bool logicvalue;
	

        public ineRuntimeStackItem(buttontype _btype, int _bNum, buttonmode _bmode, bool _logicvalue) : base(_btype, _bNum, _bmode)
        {
            logicvalue = _logicvalue;
        }

        public bool Logicvalue
        {
            get { return logicvalue; }
        }

    }


    // *****************************************
    // *            Stack Class                *
    // *****************************************
    public class ineStack
    {
        List<ineRuntimeStackItem> ineStackList = new List<ineRuntimeStackItem>();

        public int Count
        {
            get { return ineStackList.Count(); }
        }

        public void Clear()
        {
            ineStackList.Clear();
        }

        public void inePush(ineRuntimeStackItem inertsi)
        {
            // Null items are ignored, so Count never counts them.
            if (inertsi != null)
                ineStackList.Add(inertsi);
        }

        public ineRuntimeStackItem inePop()
        {
            // Popping an empty stack returns null instead of throwing, so callers must check the
            // result.
            if (ineStackList.Count > 0)
            {
                ineRuntimeStackItem retVal = ineStackList.Last();
                ineStackList.RemoveAt(ineStackList.Count - 1);
                return retVal;
            }
            else return null;
        }

	
	// determine logicValue for all levels on stack
	public bool deepLogicVal {
		get { 
			// No open level means code is active.
			if (Count <= 0) return true;
			bool retVal = true;
			foreach (ineRuntimeStackItem irsi in ineStackList) {
				// A level is active when its value and else flag differ: value true outside else,
				// or value false inside else. For levels (true, no else) and (false, else) the
				// result is true AND true = true; if any level gives false, the whole result is
				// false.
				bool levelActive = irsi.Logicvalue ^ irsi.elseMode;
				retVal &= levelActive;
			}
			return retVal;
		}
	}
	// returns last item or null if none
	public ineRuntimeStackItem getLast {
		get {
			if (ineStackList.Count <= 0) return null;
			return ineStackList.Last();
		}
	}

	// true if the last item on the stack belongs to the given action
	public bool isTaLastOnStack(timedAction ta) {
		if (ineStackList.Count <= 0) return false;
		ineRuntimeStackItem last = ineStackList.Last();
		// Matches on button number and type only; mode and else state are not compared.
		return last != null && ta.Bnum == last.BNum && ta.Btype == last.BType;
	}
    }
}
