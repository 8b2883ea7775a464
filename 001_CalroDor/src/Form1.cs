/*
 * Drives eight tracks over a serial port from a form: each track has Stop, Forward and Reverse
 * radio buttons, and their change events send a short text command once connected. The connect
 * button toggles between opening the chosen port and closing it, and the isConnected flag gates
 * every command path. Replies arrive on the serial port's own thread, are read one line at a time
 * and are handed to the UI thread to fill the reply box. All Stop checks every Stop button under a
 * flag that mutes the per-track handler, then sends one combined command.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;

namespace CalroDor {
    public partial class Form1 : Form {
        /// <summary>
        /// Set only after the port opens; both command handlers read it before any write.
        /// </summary>
        private bool isConnected = false;
        public delegate void spDelegate(string sData);
        private string[] ports;
        private SerialPort _serialPort;
        /// <summary>
        /// Index i holds the buttons of Track i+1, filled in the constructor; the change handler
        /// finds the sender's track by searching these arrays.
        /// </summary>
        private RadioButton[] radioButtonsF = new RadioButton[8];
        private RadioButton[] radioButtonsS = new RadioButton[8];
        private RadioButton[] radioButtonsR = new RadioButton[8];
        /// <summary>
        /// While true, the change handler returns before writing, so checks made by code send no
        /// serial traffic.
        /// </summary>
        private bool skipbuttonclick = false;


        public Form1() {
            InitializeComponent();
            getAvailableComPorts();
            // With ports such as COM3 and COM4, both are listed and COM3 ends up selected; an
            // empty list adds nothing and leaves no selection.
            foreach (String port in ports) {
                comboBox1.Items.Add(port);
                Console.WriteLine(port);
                if (ports[0] != null) {
                    comboBox1.SelectedItem = ports[0];
                }
            }
            buttonConnect.Text = "CONNECT TO SERIAL PORT";
            radioButtonsF[0] = radioButtonT1F;
            radioButtonsS[0] = radioButtonT1S;
            radioButtonsR[0] = radioButtonT1R;

            radioButtonsF[1] = radioButtonT2F;
            radioButtonsS[1] = radioButtonT2S;
            radioButtonsR[1] = radioButtonT2R;

            radioButtonsF[2] = radioButtonT3F;
            radioButtonsS[2] = radioButtonT3S;
            radioButtonsR[2] = radioButtonT3R;

            radioButtonsF[3] = radioButtonT4F;
            radioButtonsS[3] = radioButtonT4S;
            radioButtonsR[3] = radioButtonT4R;

            radioButtonsF[4] = radioButtonT5F;
            radioButtonsS[4] = radioButtonT5S;
            radioButtonsR[4] = radioButtonT5R;

            radioButtonsF[5] = radioButtonT6F;
            radioButtonsS[5] = radioButtonT6S;
            radioButtonsR[5] = radioButtonT6R;

            radioButtonsF[6] = radioButtonT7F;
            radioButtonsS[6] = radioButtonT7S;
            radioButtonsR[6] = radioButtonT7R;

            radioButtonsF[7] = radioButtonT8F;
            radioButtonsS[7] = radioButtonT8S;
            radioButtonsR[7] = radioButtonT8R;
        }
        private void allstop() {
            // The flag is set before the loop and cleared after it, so checking each Stop button
            // sends no per-track command. One combined command follows instead.
            skipbuttonclick = true;
            for (int i = 0; i < 8; i++) {
                radioButtonsS[i].Checked = true;
            }
            skipbuttonclick = false;
        }
        private void buttonAllStop_Click(object sender, EventArgs e) {
            textBoxReply.Text = "";
            if (!isConnected) {
                MessageBox.Show("Please connect.");
            } else {
                // The buttons are reset before the write, so the form already shows every track
                // stopped when the command goes out.
                allstop();
                _serialPort.Write("trackallstop");
            }
        }

        /// <summary>
        /// One click raises this twice, once for the button being unchecked and once for the one
        /// being checked; only a sender that is now checked writes, so one command goes out per
        /// change. While disconnected, both events show the prompt.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e) {
            textBoxReply.Text = "";
            if (!isConnected) {
                MessageBox.Show("Please connect.");
            } else {
                if (skipbuttonclick) return;
                // Track 1 is matched here ahead of the loop: Forward and Reverse both send ledon
                // and Stop sends ledoff, so the loop's track1 commands are never reached.
                if ((sender == radioButtonT1F && radioButtonT1F.Checked) || (sender == radioButtonT1R && radioButtonT1R.Checked)) _serialPort.Write("ledon");
                else if (sender == radioButtonT1S && radioButtonT1S.Checked) _serialPort.Write("ledoff");
                else {
                    for (int i = 0; i < 8; i++) {
                        if (sender == radioButtonsF[i] || sender == radioButtonsS[i] || sender == radioButtonsR[i]) {
                            // A command joins the track number with a direction letter; for
                            // example, index 2 with Forward checked gives track3F.
                            string trackNumber = (i+1).ToString();
                            if (sender == radioButtonsF[i] && radioButtonsF[i].Checked) {
                                _serialPort.Write("track" + trackNumber + "F");
                            } else if (sender == radioButtonsS[i] && radioButtonsS[i].Checked) {
                                _serialPort.Write("track" + trackNumber + "S");
                            } else if (sender == radioButtonsR[i] && radioButtonsR[i].Checked) {
                                _serialPort.Write("track" + trackNumber + "R");
                            }
                            // Each button belongs to one track only, so the search stops at the
                            // first match, even when that button was being unchecked and nothing
                            // was sent.
                            break;
                        }
                    }
                }
            }
        }

        private void run_cmd(string cmd, string args) {
            ProcessStartInfo start = new ProcessStartInfo();
            start.FileName = @"my/full/path/to/python.exe";
            start.Arguments = string.Format("{0} {1}", cmd, args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start)) {
                using (System.IO.StreamReader reader = process.StandardOutput) {
                    string result = reader.ReadToEnd();
                    Console.Write(result);
                }
            }
        }

        #region Event Handlers

        private void buttonConnect_Click(object sender, EventArgs e) {
            if (!isConnected) {
                connectToArduino();
            } else {
                disconnectFromArduino();
            }
        }

        #endregion Event Handlers

        #region Methods

        private void connectToArduino() {
            // A busy or missing port, or none selected, is shown and leaves the program disconnected.
            try {
                string selectedPort = comboBox1.GetItemText(comboBox1.SelectedItem);
                // Opens at 9600 baud, 8 data bits, no parity and one stop bit; the device must use
                // the same settings.
                _serialPort = new SerialPort(selectedPort, 9600, Parity.None, 8, StopBits.One);
                _serialPort.Open();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }
            isConnected = true;
            buttonConnect.Text = "DISCONNECT FROM SERIAL PORT";
            // The reply handler is attached only after a successful open.
            _serialPort.DataReceived += new SerialDataReceivedEventHandler(SP_DataReceived);
        }

        private void disconnectFromArduino() {
            // The flag drops first, so the command handlers stop writing before the port closes.
            isConnected = false;
            if (_serialPort.IsOpen) _serialPort.Close();
            buttonConnect.Text = "CONNECT TO SERIAL PORT";
        }

        private void getAvailableComPorts() {
            ports = SerialPort.GetPortNames();
        }

        private void SP_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            // ReadLine waits at most 20 ms for a newline; a timeout goes to the catch, and its
            // message is shown in place of data.
            _serialPort.ReadTimeout = 20;
            try {
                string data = _serialPort.ReadLine();
                // This handler runs on a serial port worker thread, so the text is posted to the
                // UI thread with BeginInvoke rather than set directly.
                this.BeginInvoke(new spDelegate(stringDisplay), new object[] { data });
            } catch (Exception ex) {
                this.BeginInvoke(new spDelegate(stringDisplay), new object[] { ex.Message });
            }
        }

        private void stringDisplay(string sData) {
            textBoxReply.Text = sData;
        }

        #endregion Methods
    }
}
