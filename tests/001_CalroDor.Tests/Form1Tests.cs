/*
 * Gives each test a new Form1 joined to a socat pseudo-terminal pair, and checks the exact bytes
 * that reach the board's end. The constructor starts socat, waits for both links, opens the board
 * end and starts a reader that appends every byte to received. Each test then picks the port,
 * clicks controls and calls Received. Commands arrive with no separator, so each test compares one
 * joined string.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CalroDor.Tests {
    /// <summary>
    /// Drives a real Form1 under X through its own controls, joined to a socat pseudo-terminal
    /// pair: the program's end is linked as a /dev/ttyUSB port, the test reads the board's end.
    /// Needs root (for the link in /dev) and LD_PRELOAD of stubs/modemlines.so (README).
    /// </summary>
    public class Form1Tests : IDisposable {
        const string Port = "/dev/ttyUSB7";
        readonly string boardPath = Path.Combine(Path.GetTempPath(), "calrodor-test-board");
        readonly Process socat;
        readonly FileStream board;
        readonly StringBuilder received = new StringBuilder();
        readonly Form1 form;

        public Form1Tests() {
            // raw and echo=0 pass bytes through unchanged and send nothing back to the writer, so
            // received holds only what Form1 writes.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + boardPath);
            // Polls at most 50 times 100 ms for socat's two links; if they never appear, the open
            // below throws.
            for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(boardPath)); i++) Thread.Sleep(100);
            // A buffer size of 1 turns off FileStream's own buffering, so reads go straight to the
            // pseudo-terminal.
            board = new FileStream(boardPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            // A background thread, so a reader still blocked in ReadByte does not keep the process
            // alive; the IOException raised when its end goes away just ends it.
            new Thread(() => {
                int b;
                try {
                    while ((b = board.ReadByte()) != -1) lock (received) received.Append((char)b);
                } catch (IOException) { }
            }) { IsBackground = true }.Start();
            form = new Form1();
            form.Show();
        }

        public void Dispose() {
            form.Dispose();
            socat.Kill();
            socat.WaitForExit();
            board.Dispose();
            File.Delete(Port);
            File.Delete(boardPath);
        }

        T Find<T>(string name) where T : Control {
            // Single throws when no control, or more than one, has the name, so a wrong name fails
            // at once.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Waits until the board has read as much as expected, then a little longer for anything more.</summary>
        string Received(string expected) {
            // Waits at most five seconds for the length alone, and the caller compares the
            // content. The extra 300 ms lets stray bytes arrive, so an unexpected command fails
            // that comparison. With "" the loop ends at once, and the call checks that nothing was
            // written.
            for (int i = 0; i < 50; i++) {
                lock (received) if (received.Length >= expected.Length) break;
                Thread.Sleep(100);
            }
            Thread.Sleep(300);
            lock (received) return received.ToString();
        }

        void Connect() {
            Find<ComboBox>("comboBox1").SelectedItem = Port;
            Find<Button>("buttonConnect").PerformClick();
        }

        [Fact]
        public void StartShowsTracksPortsAndButtons() {
            Assert.Equal("CalroDor", form.Text);
            for (int t = 1; t <= 8; t++) {
                Assert.True(Find<RadioButton>("radioButtonT" + t + "S").Checked);
                Assert.False(Find<RadioButton>("radioButtonT" + t + "F").Checked || Find<RadioButton>("radioButtonT" + t + "R").Checked);
            }
            ComboBox ports = Find<ComboBox>("comboBox1");
            Assert.Contains(Port, ports.Items.Cast<string>());
            Assert.Equal(ports.Items[0], ports.SelectedItem);
            Assert.Equal("CONNECT TO SERIAL PORT", Find<Button>("buttonConnect").Text);
            Assert.Equal("All Stop", Find<Button>("buttonAllStop").Text);
            Assert.Equal("", Find<TextBox>("textBoxReply").Text);
        }

        [Fact]
        public void ConnectOpensThePortAndDisconnectClosesIt() {
            Connect();
            // _serialPort is private, so it is read by reflection to check that the port opens at
            // 9600 baud, 8 data bits, no parity and one stop bit.
            SerialPort serialPort = (SerialPort)typeof(Form1).GetField("_serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.True(serialPort.IsOpen);
            Assert.Equal(Port, serialPort.PortName);
            Assert.Equal(9600, serialPort.BaudRate);
            Assert.Equal(8, serialPort.DataBits);
            Assert.Equal(Parity.None, serialPort.Parity);
            Assert.Equal(StopBits.One, serialPort.StopBits);
            Assert.Equal("DISCONNECT FROM SERIAL PORT", Find<Button>("buttonConnect").Text);

            Find<Button>("buttonConnect").PerformClick();
            Assert.False(serialPort.IsOpen);
            Assert.Equal("CONNECT TO SERIAL PORT", Find<Button>("buttonConnect").Text);
        }

        /// <summary>Clicks and closes the message box that the click shows; false when none is shown.</summary>
        bool ClickClosingMessage(Action click) {
            // The Windows Forms timer ticks on the UI thread, which pumps messages only while
            // click runs, inside a message box's modal loop. Each tick closes every form other
            // than the one under test. With no box, shown stays false.
            bool shown = false;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 }) {
                timer.Tick += (s, e) => {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) {
                        shown = true;
                        dialog.Close();
                    }
                };
                timer.Start();
                click();
            }
            return shown;
        }

        [Fact]
        public void FailedConnectIsShownAndLeavesTheProgramDisconnected() {
            // With the link removed the port cannot open. A message is expected for that, for no
            // port selected, and for a track choice or All Stop while disconnected.
            File.Delete(Port);
            Find<ComboBox>("comboBox1").SelectedItem = Port;
            Assert.True(ClickClosingMessage(Find<Button>("buttonConnect").PerformClick));
            Assert.Equal("CONNECT TO SERIAL PORT", Find<Button>("buttonConnect").Text);
            Find<ComboBox>("comboBox1").SelectedItem = null;
            Assert.True(ClickClosingMessage(Find<Button>("buttonConnect").PerformClick));
            Assert.True(ClickClosingMessage(Find<RadioButton>("radioButtonT3F").PerformClick));
            Assert.True(ClickClosingMessage(Find<Button>("buttonAllStop").PerformClick));
            Assert.Equal("", Received(""));
        }

        [Fact]
        public void TrackChoicesWriteTheirCommands() {
            Connect();
            Find<TextBox>("textBoxReply").Text = "old reply";
            Find<RadioButton>("radioButtonT3F").PerformClick();
            Assert.Equal("", Find<TextBox>("textBoxReply").Text);
            Find<RadioButton>("radioButtonT8R").PerformClick();
            Find<RadioButton>("radioButtonT3S").PerformClick();
            // Track 1 writes LED commands instead of a track command: R gives ledon, S ledoff, and
            // F ledon again, as the expected string traces.
            Find<RadioButton>("radioButtonT1R").PerformClick();
            Find<RadioButton>("radioButtonT1S").PerformClick();
            Find<RadioButton>("radioButtonT1F").PerformClick();
            Assert.Equal("track3Ftrack8Rtrack3Sledonledoffledon", Received("track3Ftrack8Rtrack3Sledonledoffledon"));
        }

        [Fact]
        public void AllStopWritesOneCommandAndShowsEveryTrackStopped() {
            Connect();
            Find<RadioButton>("radioButtonT2F").PerformClick();
            Find<RadioButton>("radioButtonT1R").PerformClick();
            Find<RadioButton>("radioButtonT7R").PerformClick();
            Assert.Equal("track2Fledontrack7R", Received("track2Fledontrack7R"));
            lock (received) received.Clear();

            Find<Button>("buttonAllStop").PerformClick();
            // All Stop writes the single command trackallstop rather than one command per track,
            // and checks every S radio button.
            Assert.Equal("trackallstop", Received("trackallstop"));
            for (int t = 1; t <= 8; t++) Assert.True(Find<RadioButton>("radioButtonT" + t + "S").Checked);
            lock (received) received.Clear();
            // Track 2 was at F before All Stop, so choosing F again writes track2F once more.
            Find<RadioButton>("radioButtonT2F").PerformClick();
            Assert.Equal("track2F", Received("track2F"));
        }
    }
}
