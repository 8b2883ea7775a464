// Stand-in for the model-railway board on the serial port; no board can be had here. It holds the
// board's end of the pseudo-terminal pair that socat makes (the path given as its argument),
// reads the commands that Form1 writes with no separator ("ledon", "ledoff", "track" with 1 to 8
// and F, S or R, "trackallstop"), keeps the state that they set, prints each command with the new
// state, and answers each command with one line that says the new state.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CalroDor {
    static class Board {
        static void Main(string[] args) {
            bool led = false;
            char[] tracks = "SSSSSSSS".ToCharArray();
            string command = "";
            int b;
            using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1)) {
                while ((b = port.ReadByte()) != -1) {
                    command += (char)b;
                    if (command == "ledon" || command == "ledoff") led = command == "ledon";
                    else if (command == "trackallstop") {
                        led = false;
                        tracks = "SSSSSSSS".ToCharArray();
                    }
                    else if (Regex.IsMatch(command, "^track[1-8][FSR]$")) tracks[command[5] - '1'] = command[6];
                    else {
                        // Bytes that start no command are dropped, so the next command is still read.
                        while (!Regex.IsMatch(command, "^track[1-8]$") && !new[] { "ledon", "ledoff", "trackallstop" }.Any(c => c.StartsWith(command))) command = command.Substring(1);
                        continue;
                    }
                    string state = "led " + (led ? "on" : "off") + ", tracks 1-8 " + new string(tracks);
                    Console.WriteLine(command + ": " + state);
                    byte[] reply = Encoding.ASCII.GetBytes(state + "\n");
                    port.Write(reply, 0, reply.Length);
                    command = "";
                }
            }
        }
    }
}
