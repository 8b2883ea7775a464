using System;
using System.IO;

namespace CalroDor {
    /// <summary>
    /// Example: mono 003_CalroDor.Example.exe SCRIPT DIGITS. Prints each line of the timed script
    /// SCRIPT as timedAction reads it, or the rule that the line breaks, then shows ineStack at
    /// work and DIGITS in two digit boxes.
    /// </summary>
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            timedAction.clearINES();
            timedAction.statTS = TimeSpan.MinValue;
            foreach (string line in File.ReadAllLines(args[0])) {
                try {
                    Console.WriteLine(new timedAction(line));
                } catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
            if (timedAction.StackCount() > 0) Console.WriteLine("open clauses: " + timedAction.StackCount() + ", top: " + timedAction.getTop());
            if (timedAction.statTS != TimeSpan.MinValue) Console.WriteLine("open sense clause, opened at: " + timedAction.statTS);
            timedAction.statTS = TimeSpan.MinValue;
            StackAndDigits.Run(args[1]);
        }
    }
}
