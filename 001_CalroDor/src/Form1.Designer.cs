namespace CalroDor {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonT1R = new System.Windows.Forms.RadioButton();
            this.radioButtonT1F = new System.Windows.Forms.RadioButton();
            this.radioButtonT1S = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonT2R = new System.Windows.Forms.RadioButton();
            this.radioButtonT2F = new System.Windows.Forms.RadioButton();
            this.radioButtonT2S = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonT3R = new System.Windows.Forms.RadioButton();
            this.radioButtonT3F = new System.Windows.Forms.RadioButton();
            this.radioButtonT3S = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonT4R = new System.Windows.Forms.RadioButton();
            this.radioButtonT4F = new System.Windows.Forms.RadioButton();
            this.radioButtonT4S = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonT5R = new System.Windows.Forms.RadioButton();
            this.radioButtonT5F = new System.Windows.Forms.RadioButton();
            this.radioButtonT5S = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButtonT6R = new System.Windows.Forms.RadioButton();
            this.radioButtonT6F = new System.Windows.Forms.RadioButton();
            this.radioButtonT6S = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButtonT7R = new System.Windows.Forms.RadioButton();
            this.radioButtonT7F = new System.Windows.Forms.RadioButton();
            this.radioButtonT7S = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButtonT8R = new System.Windows.Forms.RadioButton();
            this.radioButtonT8F = new System.Windows.Forms.RadioButton();
            this.radioButtonT8S = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonAllStop = new System.Windows.Forms.Button();
            this.textBoxReply = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(260, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "CalroDor";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonT1R);
            this.groupBox1.Controls.Add(this.radioButtonT1F);
            this.groupBox1.Controls.Add(this.radioButtonT1S);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(77, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(107, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Track 1";
            // 
            // radioButtonT1R
            // 
            this.radioButtonT1R.AutoSize = true;
            this.radioButtonT1R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT1R.Name = "radioButtonT1R";
            this.radioButtonT1R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT1R.TabIndex = 4;
            this.radioButtonT1R.Text = "Reverse";
            this.radioButtonT1R.UseVisualStyleBackColor = true;
            this.radioButtonT1R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT1F
            // 
            this.radioButtonT1F.AutoSize = true;
            this.radioButtonT1F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT1F.Name = "radioButtonT1F";
            this.radioButtonT1F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT1F.TabIndex = 3;
            this.radioButtonT1F.Text = "Forward";
            this.radioButtonT1F.UseVisualStyleBackColor = true;
            this.radioButtonT1F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT1S
            // 
            this.radioButtonT1S.AutoSize = true;
            this.radioButtonT1S.Checked = true;
            this.radioButtonT1S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT1S.Name = "radioButtonT1S";
            this.radioButtonT1S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT1S.TabIndex = 2;
            this.radioButtonT1S.TabStop = true;
            this.radioButtonT1S.Text = "Stop";
            this.radioButtonT1S.UseVisualStyleBackColor = true;
            this.radioButtonT1S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonT2R);
            this.groupBox2.Controls.Add(this.radioButtonT2F);
            this.groupBox2.Controls.Add(this.radioButtonT2S);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(228, 96);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(107, 100);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Track 2";
            // 
            // radioButtonT2R
            // 
            this.radioButtonT2R.AutoSize = true;
            this.radioButtonT2R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT2R.Name = "radioButtonT2R";
            this.radioButtonT2R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT2R.TabIndex = 4;
            this.radioButtonT2R.Text = "Reverse";
            this.radioButtonT2R.UseVisualStyleBackColor = true;
            this.radioButtonT2R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT2F
            // 
            this.radioButtonT2F.AutoSize = true;
            this.radioButtonT2F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT2F.Name = "radioButtonT2F";
            this.radioButtonT2F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT2F.TabIndex = 3;
            this.radioButtonT2F.Text = "Forward";
            this.radioButtonT2F.UseVisualStyleBackColor = true;
            this.radioButtonT2F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT2S
            // 
            this.radioButtonT2S.AutoSize = true;
            this.radioButtonT2S.Checked = true;
            this.radioButtonT2S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT2S.Name = "radioButtonT2S";
            this.radioButtonT2S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT2S.TabIndex = 2;
            this.radioButtonT2S.TabStop = true;
            this.radioButtonT2S.Text = "Stop";
            this.radioButtonT2S.UseVisualStyleBackColor = true;
            this.radioButtonT2S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonT3R);
            this.groupBox3.Controls.Add(this.radioButtonT3F);
            this.groupBox3.Controls.Add(this.radioButtonT3S);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(370, 96);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(107, 100);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Track 3";
            // 
            // radioButtonT3R
            // 
            this.radioButtonT3R.AutoSize = true;
            this.radioButtonT3R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT3R.Name = "radioButtonT3R";
            this.radioButtonT3R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT3R.TabIndex = 4;
            this.radioButtonT3R.Text = "Reverse";
            this.radioButtonT3R.UseVisualStyleBackColor = true;
            this.radioButtonT3R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT3F
            // 
            this.radioButtonT3F.AutoSize = true;
            this.radioButtonT3F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT3F.Name = "radioButtonT3F";
            this.radioButtonT3F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT3F.TabIndex = 3;
            this.radioButtonT3F.Text = "Forward";
            this.radioButtonT3F.UseVisualStyleBackColor = true;
            this.radioButtonT3F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT3S
            // 
            this.radioButtonT3S.AutoSize = true;
            this.radioButtonT3S.Checked = true;
            this.radioButtonT3S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT3S.Name = "radioButtonT3S";
            this.radioButtonT3S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT3S.TabIndex = 2;
            this.radioButtonT3S.TabStop = true;
            this.radioButtonT3S.Text = "Stop";
            this.radioButtonT3S.UseVisualStyleBackColor = true;
            this.radioButtonT3S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonT4R);
            this.groupBox4.Controls.Add(this.radioButtonT4F);
            this.groupBox4.Controls.Add(this.radioButtonT4S);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(515, 96);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(107, 100);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Track 4";
            // 
            // radioButtonT4R
            // 
            this.radioButtonT4R.AutoSize = true;
            this.radioButtonT4R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT4R.Name = "radioButtonT4R";
            this.radioButtonT4R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT4R.TabIndex = 4;
            this.radioButtonT4R.Text = "Reverse";
            this.radioButtonT4R.UseVisualStyleBackColor = true;
            this.radioButtonT4R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT4F
            // 
            this.radioButtonT4F.AutoSize = true;
            this.radioButtonT4F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT4F.Name = "radioButtonT4F";
            this.radioButtonT4F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT4F.TabIndex = 3;
            this.radioButtonT4F.Text = "Forward";
            this.radioButtonT4F.UseVisualStyleBackColor = true;
            this.radioButtonT4F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT4S
            // 
            this.radioButtonT4S.AutoSize = true;
            this.radioButtonT4S.Checked = true;
            this.radioButtonT4S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT4S.Name = "radioButtonT4S";
            this.radioButtonT4S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT4S.TabIndex = 2;
            this.radioButtonT4S.TabStop = true;
            this.radioButtonT4S.Text = "Stop";
            this.radioButtonT4S.UseVisualStyleBackColor = true;
            this.radioButtonT4S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonT5R);
            this.groupBox5.Controls.Add(this.radioButtonT5F);
            this.groupBox5.Controls.Add(this.radioButtonT5S);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(77, 226);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(107, 100);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Track 5";
            // 
            // radioButtonT5R
            // 
            this.radioButtonT5R.AutoSize = true;
            this.radioButtonT5R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT5R.Name = "radioButtonT5R";
            this.radioButtonT5R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT5R.TabIndex = 4;
            this.radioButtonT5R.Text = "Reverse";
            this.radioButtonT5R.UseVisualStyleBackColor = true;
            this.radioButtonT5R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT5F
            // 
            this.radioButtonT5F.AutoSize = true;
            this.radioButtonT5F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT5F.Name = "radioButtonT5F";
            this.radioButtonT5F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT5F.TabIndex = 3;
            this.radioButtonT5F.Text = "Forward";
            this.radioButtonT5F.UseVisualStyleBackColor = true;
            this.radioButtonT5F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT5S
            // 
            this.radioButtonT5S.AutoSize = true;
            this.radioButtonT5S.Checked = true;
            this.radioButtonT5S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT5S.Name = "radioButtonT5S";
            this.radioButtonT5S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT5S.TabIndex = 2;
            this.radioButtonT5S.TabStop = true;
            this.radioButtonT5S.Text = "Stop";
            this.radioButtonT5S.UseVisualStyleBackColor = true;
            this.radioButtonT5S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.radioButtonT6R);
            this.groupBox6.Controls.Add(this.radioButtonT6F);
            this.groupBox6.Controls.Add(this.radioButtonT6S);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(228, 226);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(107, 100);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Track 6";
            // 
            // radioButtonT6R
            // 
            this.radioButtonT6R.AutoSize = true;
            this.radioButtonT6R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT6R.Name = "radioButtonT6R";
            this.radioButtonT6R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT6R.TabIndex = 4;
            this.radioButtonT6R.Text = "Reverse";
            this.radioButtonT6R.UseVisualStyleBackColor = true;
            this.radioButtonT6R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT6F
            // 
            this.radioButtonT6F.AutoSize = true;
            this.radioButtonT6F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT6F.Name = "radioButtonT6F";
            this.radioButtonT6F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT6F.TabIndex = 3;
            this.radioButtonT6F.Text = "Forward";
            this.radioButtonT6F.UseVisualStyleBackColor = true;
            this.radioButtonT6F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT6S
            // 
            this.radioButtonT6S.AutoSize = true;
            this.radioButtonT6S.Checked = true;
            this.radioButtonT6S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT6S.Name = "radioButtonT6S";
            this.radioButtonT6S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT6S.TabIndex = 2;
            this.radioButtonT6S.TabStop = true;
            this.radioButtonT6S.Text = "Stop";
            this.radioButtonT6S.UseVisualStyleBackColor = true;
            this.radioButtonT6S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButtonT7R);
            this.groupBox7.Controls.Add(this.radioButtonT7F);
            this.groupBox7.Controls.Add(this.radioButtonT7S);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(370, 226);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(107, 100);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Track 7";
            // 
            // radioButtonT7R
            // 
            this.radioButtonT7R.AutoSize = true;
            this.radioButtonT7R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT7R.Name = "radioButtonT7R";
            this.radioButtonT7R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT7R.TabIndex = 4;
            this.radioButtonT7R.Text = "Reverse";
            this.radioButtonT7R.UseVisualStyleBackColor = true;
            this.radioButtonT7R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT7F
            // 
            this.radioButtonT7F.AutoSize = true;
            this.radioButtonT7F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT7F.Name = "radioButtonT7F";
            this.radioButtonT7F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT7F.TabIndex = 3;
            this.radioButtonT7F.Text = "Forward";
            this.radioButtonT7F.UseVisualStyleBackColor = true;
            this.radioButtonT7F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT7S
            // 
            this.radioButtonT7S.AutoSize = true;
            this.radioButtonT7S.Checked = true;
            this.radioButtonT7S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT7S.Name = "radioButtonT7S";
            this.radioButtonT7S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT7S.TabIndex = 2;
            this.radioButtonT7S.TabStop = true;
            this.radioButtonT7S.Text = "Stop";
            this.radioButtonT7S.UseVisualStyleBackColor = true;
            this.radioButtonT7S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButtonT8R);
            this.groupBox8.Controls.Add(this.radioButtonT8F);
            this.groupBox8.Controls.Add(this.radioButtonT8S);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(515, 226);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(107, 100);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Track 8";
            // 
            // radioButtonT8R
            // 
            this.radioButtonT8R.AutoSize = true;
            this.radioButtonT8R.Location = new System.Drawing.Point(22, 65);
            this.radioButtonT8R.Name = "radioButtonT8R";
            this.radioButtonT8R.Size = new System.Drawing.Size(78, 20);
            this.radioButtonT8R.TabIndex = 4;
            this.radioButtonT8R.Text = "Reverse";
            this.radioButtonT8R.UseVisualStyleBackColor = true;
            this.radioButtonT8R.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT8F
            // 
            this.radioButtonT8F.AutoSize = true;
            this.radioButtonT8F.Location = new System.Drawing.Point(22, 42);
            this.radioButtonT8F.Name = "radioButtonT8F";
            this.radioButtonT8F.Size = new System.Drawing.Size(75, 20);
            this.radioButtonT8F.TabIndex = 3;
            this.radioButtonT8F.Text = "Forward";
            this.radioButtonT8F.UseVisualStyleBackColor = true;
            this.radioButtonT8F.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonT8S
            // 
            this.radioButtonT8S.AutoSize = true;
            this.radioButtonT8S.Checked = true;
            this.radioButtonT8S.Location = new System.Drawing.Point(22, 19);
            this.radioButtonT8S.Name = "radioButtonT8S";
            this.radioButtonT8S.Size = new System.Drawing.Size(54, 20);
            this.radioButtonT8S.TabIndex = 2;
            this.radioButtonT8S.TabStop = true;
            this.radioButtonT8S.Text = "Stop";
            this.radioButtonT8S.UseVisualStyleBackColor = true;
            this.radioButtonT8S.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(341, 363);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(171, 21);
            this.comboBox1.TabIndex = 9;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(77, 361);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(248, 23);
            this.buttonConnect.TabIndex = 10;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonAllStop
            // 
            this.buttonAllStop.Location = new System.Drawing.Point(547, 361);
            this.buttonAllStop.Name = "buttonAllStop";
            this.buttonAllStop.Size = new System.Drawing.Size(75, 23);
            this.buttonAllStop.TabIndex = 11;
            this.buttonAllStop.Text = "All Stop";
            this.buttonAllStop.UseVisualStyleBackColor = true;
            this.buttonAllStop.Click += new System.EventHandler(this.buttonAllStop_Click);
            // 
            // textBoxReply
            // 
            this.textBoxReply.Location = new System.Drawing.Point(374, 406);
            this.textBoxReply.Name = "textBoxReply";
            this.textBoxReply.ReadOnly = true;
            this.textBoxReply.Size = new System.Drawing.Size(248, 20);
            this.textBoxReply.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(312, 409);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Reply";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 438);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxReply);
            this.Controls.Add(this.buttonAllStop);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(755, 477);
            this.MinimumSize = new System.Drawing.Size(755, 477);
            this.Name = "Form1";
            this.Text = "CalroDor";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonT1R;
        private System.Windows.Forms.RadioButton radioButtonT1F;
        private System.Windows.Forms.RadioButton radioButtonT1S;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonT2R;
        private System.Windows.Forms.RadioButton radioButtonT2F;
        private System.Windows.Forms.RadioButton radioButtonT2S;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonT3R;
        private System.Windows.Forms.RadioButton radioButtonT3F;
        private System.Windows.Forms.RadioButton radioButtonT3S;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonT4R;
        private System.Windows.Forms.RadioButton radioButtonT4F;
        private System.Windows.Forms.RadioButton radioButtonT4S;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonT5R;
        private System.Windows.Forms.RadioButton radioButtonT5F;
        private System.Windows.Forms.RadioButton radioButtonT5S;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButtonT6R;
        private System.Windows.Forms.RadioButton radioButtonT6F;
        private System.Windows.Forms.RadioButton radioButtonT6S;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButtonT7R;
        private System.Windows.Forms.RadioButton radioButtonT7F;
        private System.Windows.Forms.RadioButton radioButtonT7S;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButtonT8R;
        private System.Windows.Forms.RadioButton radioButtonT8F;
        private System.Windows.Forms.RadioButton radioButtonT8S;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Button buttonAllStop;
        private System.Windows.Forms.TextBox textBoxReply;
        private System.Windows.Forms.Label label2;
    }
}
