using System;
using System.Windows.Forms;

namespace CalroDor {
    /// <summary>
    /// The part of the examples that 002 and 003 share: each compiles this file against its own
    /// ineStack and CustomControlTbRainbow.
    /// </summary>
    static class StackAndDigits {
        public static void Run(string digits) {
            // An outer trackstate 2 clause whose test holds, and an inner sense 3 clause in its else part.
            ineStack stack = new ineStack();
            stack.inePush(new ineRuntimeStackItem(buttontype.trackstate, 2, buttonmode._if, true));
            ineRuntimeStackItem inner = new ineRuntimeStackItem(buttontype.sense, 3, buttonmode._if, true);
            inner.elseMode = true;
            stack.inePush(inner);
            Console.WriteLine("stack top: " + stack.getLast);
            Console.WriteLine("deepLogicVal with the inner clause in its else part: " + stack.deepLogicVal);
            Console.WriteLine("isTaLastOnStack(sense 3): " + stack.isTaLastOnStack(new timedAction("00:00:00 sense 3 ignore")));
            stack.inePop();
            Console.WriteLine("deepLogicVal after the inner clause is popped: " + stack.deepLogicVal);

            Form form = new Form();
            form.Text = "CalroDor digits";
            form.Controls.Add(new CustomControlTbRainbow { Text = digits, TextAlign = HorizontalAlignment.Center, RtoL = false, Dock = DockStyle.Top });
            form.Controls.Add(new CustomControlTbRainbow { Text = digits, TextAlign = HorizontalAlignment.Center, RtoL = true, Dock = DockStyle.Top });
            Application.Run(form);
        }
    }
}
