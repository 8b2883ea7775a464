using System;

namespace CalroDor {
    /// <summary>
    /// Example: mono 002_CalroDor.Example.exe DIGITS. Shows 002's own ineStack at work and DIGITS
    /// in two of its digit boxes.
    /// </summary>
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            StackAndDigits.Run(args[0]);
        }
    }
}
