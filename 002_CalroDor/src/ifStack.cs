/*
 * Tracks nested conditional blocks at runtime as a last-in, first-out stack. Each entry records a
 * button's type, number and mode, the condition result captured when it was pushed, and an
 * elseMode flag that can change later. ineStack keeps entries in a list whose end is the top;
 * deepLogicVal combines every level so that the result is true only when all enclosing blocks are
 * active, and isTaLastOnStack matches a timedAction's Bnum and Btype against the top entry.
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
        protected buttonmode bMode;

        public ifNotElseStackItem(buttontype _ifNotElseType, int _bNum, buttonmode _ifOrIfnot)
        {
            this.bType = _ifNotElseType;
            this.bNum = _bNum;
            this.bMode = _ifOrIfnot;
        }

        /// <summary>
        /// Settable after construction, unlike the other fields; deepLogicVal uses it to flip this
        /// level's condition, so an else branch is active when the condition was false.
        /// </summary>
        public Boolean elseMode { get; set; }

        public buttontype BType { get { return bType; } }
        public int BNum { get { return bNum; } }
        public buttonmode BMode { get { return bMode; } }

        public override string ToString()
        {
            return bType + " " + bNum + " " + bMode + " " + (this.elseMode ? "else = true" : "else = false");
        }
    }

    public class ineRuntimeStackItem : ifNotElseStackItem
    {
        protected Boolean logicvalue;

        public ineRuntimeStackItem(buttontype _btype, int _bNum, buttonmode _bmode, Boolean _logicvalue)
            : base(_btype, _bNum, _bmode)
        {
            // Fixed at construction; entering an else branch changes elseMode rather than this
            // value.
            this.logicvalue = _logicvalue;
        }

        public Boolean Logicvalue { get { return logicvalue; } }
    }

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
            // Null items are ignored, so Count reflects only real entries.
            if (inertsi != null)
                this.ineStackList.Add(inertsi);
        }

        public ineRuntimeStackItem inePop()
        {
            // Returns null on an empty stack instead of throwing, so callers must check the
            // result.
            if (this.ineStackList.Count > 0)
            {
                ineRuntimeStackItem itemtoreturn = this.ineStackList.Last();

                this.ineStackList.RemoveAt(ineStackList.Count - 1);

                return itemtoreturn;
            }
            else
                return null;
        }

        public Boolean deepLogicVal
        {
            get
            {
                // An empty stack means no enclosing condition, which counts as active.
                if (this.Count <= 0) return true;
                else
                {
                    Boolean logicresult = true;
                    foreach (ineRuntimeStackItem item in this.ineStackList)
                    {
                        // Example: Logicvalue true with elseMode false gives true, and Logicvalue
                        // false with elseMode true also gives true; a single inactive level makes
                        // the whole result false.
                        Boolean levelActive = item.Logicvalue ^ item.elseMode;

                        logicresult &= levelActive;
                    }

                    return logicresult;
                }
            }
        }

        public ineRuntimeStackItem getLast
        {
            get
            {
                if (this.ineStackList.Count <= 0) return null;
                else return this.ineStackList.Last();
            }
        }

        public Boolean isTaLastOnStack(timedAction ta)
        {
            if (this.ineStackList.Count <= 0) return false;
            else
            {
                // find if top on IF stack is same as the timed action
                ineRuntimeStackItem last = this.ineStackList.Last();

                if (last != null)
                {
                    // Only the top entry is compared, on both number and type, so a matching entry
                    // deeper in the stack gives false.
                    if ((ta.Bnum == last.BNum) && (ta.Btype == last.BType)) return true;
                    else return false;
                }
                else return false;
            }
        }
    }
}
