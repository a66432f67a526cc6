namespace VSG_SFP
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vsg1ResourceStringBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.initButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.errorStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.testStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.wfFileChan2Box = new System.Windows.Forms.TextBox();
            this.loadWaveformButton = new System.Windows.Forms.Button();
            this.monitorButton = new System.Windows.Forms.Button();
            this.AnalogBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Freq2MHzControl = new System.Windows.Forms.NumericUpDown();
            this.Amp_dBmControl = new System.Windows.Forms.NumericUpDown();
            this.Frequency = new System.Windows.Forms.Label();
            this.FreqMHzControl = new System.Windows.Forms.NumericUpDown();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.ModEnableControl = new System.Windows.Forms.CheckBox();
            this.RfEnableControl = new System.Windows.Forms.CheckBox();
            this.simulateBox = new System.Windows.Forms.CheckBox();
            this.vsg2ResourceStringBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.referenceResourceStringBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chassisResourceStringBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.wf8RadioButton = new System.Windows.Forms.RadioButton();
            this.wf9RadioButton = new System.Windows.Forms.RadioButton();
            this.wf10RadioButton = new System.Windows.Forms.RadioButton();
            this.wf4RadioButton = new System.Windows.Forms.RadioButton();
            this.wf5RadioButton = new System.Windows.Forms.RadioButton();
            this.wf6RadioButton = new System.Windows.Forms.RadioButton();
            this.wf7RadioButton = new System.Windows.Forms.RadioButton();
            this.wf3RadioButton = new System.Windows.Forms.RadioButton();
            this.wf2RadioButton = new System.Windows.Forms.RadioButton();
            this.wf1RadioButton = new System.Windows.Forms.RadioButton();
            this.pulseBlankingEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.wfFileChan1Box = new System.Windows.Forms.TextBox();
            this.statusStrip1.SuspendLayout();
            this.AnalogBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Freq2MHzControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amp_dBmControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreqMHzControl)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vsg1ResourceStringBox
            // 
            this.vsg1ResourceStringBox.Location = new System.Drawing.Point(22, 99);
            this.vsg1ResourceStringBox.Multiline = true;
            this.vsg1ResourceStringBox.Name = "vsg1ResourceStringBox";
            this.vsg1ResourceStringBox.Size = new System.Drawing.Size(170, 48);
            this.vsg1ResourceStringBox.TabIndex = 3;
            this.vsg1ResourceStringBox.Text = "M9381Chan1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "M9381A VSG 1 Resource String";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(299, 29);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(56, 23);
            this.closeButton.TabIndex = 9;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // initButton
            // 
            this.initButton.Location = new System.Drawing.Point(224, 29);
            this.initButton.Name = "initButton";
            this.initButton.Size = new System.Drawing.Size(58, 23);
            this.initButton.TabIndex = 8;
            this.initButton.Text = "Init";
            this.initButton.UseVisualStyleBackColor = true;
            this.initButton.Click += new System.EventHandler(this.initButton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.errorStatusLabel,
            this.testStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 500);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(900, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // errorStatusLabel
            // 
            this.errorStatusLabel.Name = "errorStatusLabel";
            this.errorStatusLabel.Size = new System.Drawing.Size(51, 17);
            this.errorStatusLabel.Text = "No Error";
            // 
            // testStatusLabel
            // 
            this.testStatusLabel.Name = "testStatusLabel";
            this.testStatusLabel.Size = new System.Drawing.Size(95, 17);
            this.testStatusLabel.Text = "Press Init to Start";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(479, 421);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(137, 13);
            this.label19.TabIndex = 64;
            this.label19.Text = "User Waveform File Chan 2";
            // 
            // wfFileChan2Box
            // 
            this.wfFileChan2Box.Enabled = false;
            this.wfFileChan2Box.Location = new System.Drawing.Point(482, 437);
            this.wfFileChan2Box.Multiline = true;
            this.wfFileChan2Box.Name = "wfFileChan2Box";
            this.wfFileChan2Box.Size = new System.Drawing.Size(403, 46);
            this.wfFileChan2Box.TabIndex = 63;
            this.wfFileChan2Box.TextChanged += new System.EventHandler(this.wfFileChan1Box_TextChanged);
            // 
            // loadWaveformButton
            // 
            this.loadWaveformButton.Location = new System.Drawing.Point(364, 405);
            this.loadWaveformButton.Name = "loadWaveformButton";
            this.loadWaveformButton.Size = new System.Drawing.Size(106, 45);
            this.loadWaveformButton.TabIndex = 62;
            this.loadWaveformButton.Text = "Load Waveform Files";
            this.loadWaveformButton.UseVisualStyleBackColor = true;
            this.loadWaveformButton.Click += new System.EventHandler(this.loadWaveformButton_Click);
            // 
            // monitorButton
            // 
            this.monitorButton.Enabled = false;
            this.monitorButton.Location = new System.Drawing.Point(252, 405);
            this.monitorButton.Name = "monitorButton";
            this.monitorButton.Size = new System.Drawing.Size(106, 45);
            this.monitorButton.TabIndex = 63;
            this.monitorButton.Text = "Monitor";
            this.monitorButton.UseVisualStyleBackColor = true;
            this.monitorButton.Click += new System.EventHandler(this.monitorButton_Click);
            // 
            // AnalogBox
            // 
            this.AnalogBox.Controls.Add(this.label10);
            this.AnalogBox.Controls.Add(this.Freq2MHzControl);
            this.AnalogBox.Controls.Add(this.Amp_dBmControl);
            this.AnalogBox.Controls.Add(this.Frequency);
            this.AnalogBox.Controls.Add(this.FreqMHzControl);
            this.AnalogBox.Controls.Add(this.Label2);
            this.AnalogBox.Controls.Add(this.Label4);
            this.AnalogBox.Controls.Add(this.Label3);
            this.AnalogBox.Location = new System.Drawing.Point(227, 108);
            this.AnalogBox.Name = "AnalogBox";
            this.AnalogBox.Size = new System.Drawing.Size(223, 107);
            this.AnalogBox.TabIndex = 70;
            this.AnalogBox.TabStop = false;
            this.AnalogBox.Text = "RF Tuning";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(131, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "Chan 2 Freq";
            // 
            // Freq2MHzControl
            // 
            this.Freq2MHzControl.DecimalPlaces = 3;
            this.Freq2MHzControl.Enabled = false;
            this.Freq2MHzControl.Location = new System.Drawing.Point(131, 38);
            this.Freq2MHzControl.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.Freq2MHzControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Freq2MHzControl.Name = "Freq2MHzControl";
            this.Freq2MHzControl.Size = new System.Drawing.Size(75, 20);
            this.Freq2MHzControl.TabIndex = 44;
            this.Freq2MHzControl.ThousandsSeparator = true;
            this.Freq2MHzControl.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Freq2MHzControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // Amp_dBmControl
            // 
            this.Amp_dBmControl.DecimalPlaces = 2;
            this.Amp_dBmControl.Enabled = false;
            this.Amp_dBmControl.Location = new System.Drawing.Point(6, 82);
            this.Amp_dBmControl.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.Amp_dBmControl.Minimum = new decimal(new int[] {
            130,
            0,
            0,
            -2147483648});
            this.Amp_dBmControl.Name = "Amp_dBmControl";
            this.Amp_dBmControl.Size = new System.Drawing.Size(76, 20);
            this.Amp_dBmControl.TabIndex = 37;
            this.Amp_dBmControl.ThousandsSeparator = true;
            this.Amp_dBmControl.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.Amp_dBmControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // Frequency
            // 
            this.Frequency.AutoSize = true;
            this.Frequency.Location = new System.Drawing.Point(6, 21);
            this.Frequency.Name = "Frequency";
            this.Frequency.Size = new System.Drawing.Size(65, 13);
            this.Frequency.TabIndex = 34;
            this.Frequency.Text = "Chan 1 Freq";
            // 
            // FreqMHzControl
            // 
            this.FreqMHzControl.DecimalPlaces = 3;
            this.FreqMHzControl.Enabled = false;
            this.FreqMHzControl.Location = new System.Drawing.Point(6, 38);
            this.FreqMHzControl.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.FreqMHzControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FreqMHzControl.Name = "FreqMHzControl";
            this.FreqMHzControl.Size = new System.Drawing.Size(75, 20);
            this.FreqMHzControl.TabIndex = 35;
            this.FreqMHzControl.ThousandsSeparator = true;
            this.FreqMHzControl.Value = new decimal(new int[] {
            5200,
            0,
            0,
            0});
            this.FreqMHzControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 65);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(53, 13);
            this.Label2.TabIndex = 36;
            this.Label2.Text = "Amplitude";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(85, 84);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(28, 13);
            this.Label4.TabIndex = 42;
            this.Label4.Text = "dBm";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(85, 40);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(29, 13);
            this.Label3.TabIndex = 41;
            this.Label3.Text = "MHz";
            // 
            // ModEnableControl
            // 
            this.ModEnableControl.AutoSize = true;
            this.ModEnableControl.Checked = true;
            this.ModEnableControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ModEnableControl.Location = new System.Drawing.Point(233, 260);
            this.ModEnableControl.Name = "ModEnableControl";
            this.ModEnableControl.Size = new System.Drawing.Size(114, 17);
            this.ModEnableControl.TabIndex = 68;
            this.ModEnableControl.Text = "Modulation Enable";
            this.ModEnableControl.UseVisualStyleBackColor = true;
            this.ModEnableControl.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // RfEnableControl
            // 
            this.RfEnableControl.AutoSize = true;
            this.RfEnableControl.Checked = true;
            this.RfEnableControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RfEnableControl.Location = new System.Drawing.Point(233, 237);
            this.RfEnableControl.Name = "RfEnableControl";
            this.RfEnableControl.Size = new System.Drawing.Size(76, 17);
            this.RfEnableControl.TabIndex = 66;
            this.RfEnableControl.Text = "RF Enable";
            this.RfEnableControl.UseVisualStyleBackColor = true;
            this.RfEnableControl.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // simulateBox
            // 
            this.simulateBox.AutoSize = true;
            this.simulateBox.Location = new System.Drawing.Point(224, 60);
            this.simulateBox.Name = "simulateBox";
            this.simulateBox.Size = new System.Drawing.Size(121, 17);
            this.simulateBox.TabIndex = 75;
            this.simulateBox.Text = "Simulated Hardware";
            this.simulateBox.UseVisualStyleBackColor = true;
            // 
            // vsg2ResourceStringBox
            // 
            this.vsg2ResourceStringBox.Location = new System.Drawing.Point(22, 187);
            this.vsg2ResourceStringBox.Multiline = true;
            this.vsg2ResourceStringBox.Name = "vsg2ResourceStringBox";
            this.vsg2ResourceStringBox.Size = new System.Drawing.Size(170, 48);
            this.vsg2ResourceStringBox.TabIndex = 82;
            this.vsg2ResourceStringBox.Text = "M9381Chan2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(25, 171);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 13);
            this.label9.TabIndex = 83;
            this.label9.Text = "M9381A VSG 2 Resource String";
            // 
            // referenceResourceStringBox
            // 
            this.referenceResourceStringBox.Location = new System.Drawing.Point(22, 27);
            this.referenceResourceStringBox.Multiline = true;
            this.referenceResourceStringBox.Name = "referenceResourceStringBox";
            this.referenceResourceStringBox.Size = new System.Drawing.Size(170, 48);
            this.referenceResourceStringBox.TabIndex = 84;
            this.referenceResourceStringBox.TextChanged += new System.EventHandler(this.M9300ResourceStringBox_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(25, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(179, 13);
            this.label12.TabIndex = 85;
            this.label12.Text = "M9300A Reference Resource String";
            // 
            // chassisResourceStringBox
            // 
            this.chassisResourceStringBox.Location = new System.Drawing.Point(22, 278);
            this.chassisResourceStringBox.Multiline = true;
            this.chassisResourceStringBox.Name = "chassisResourceStringBox";
            this.chassisResourceStringBox.Size = new System.Drawing.Size(170, 48);
            this.chassisResourceStringBox.TabIndex = 86;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(25, 260);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(165, 13);
            this.label13.TabIndex = 87;
            this.label13.Text = "M9018A Chassis Resource String";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.wf8RadioButton);
            this.groupBox1.Controls.Add(this.wf9RadioButton);
            this.groupBox1.Controls.Add(this.wf10RadioButton);
            this.groupBox1.Controls.Add(this.wf4RadioButton);
            this.groupBox1.Controls.Add(this.wf5RadioButton);
            this.groupBox1.Controls.Add(this.wf6RadioButton);
            this.groupBox1.Controls.Add(this.wf7RadioButton);
            this.groupBox1.Controls.Add(this.wf3RadioButton);
            this.groupBox1.Controls.Add(this.wf2RadioButton);
            this.groupBox1.Controls.Add(this.wf1RadioButton);
            this.groupBox1.Location = new System.Drawing.Point(482, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(338, 342);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Waveform Selection";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf8RadioButton
            // 
            this.wf8RadioButton.AutoSize = true;
            this.wf8RadioButton.Location = new System.Drawing.Point(36, 248);
            this.wf8RadioButton.Name = "wf8RadioButton";
            this.wf8RadioButton.Size = new System.Drawing.Size(91, 17);
            this.wf8RadioButton.TabIndex = 10;
            this.wf8RadioButton.Text = "radioButton11";
            this.wf8RadioButton.UseVisualStyleBackColor = true;
            this.wf8RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf9RadioButton
            // 
            this.wf9RadioButton.AutoSize = true;
            this.wf9RadioButton.Location = new System.Drawing.Point(36, 280);
            this.wf9RadioButton.Name = "wf9RadioButton";
            this.wf9RadioButton.Size = new System.Drawing.Size(91, 17);
            this.wf9RadioButton.TabIndex = 9;
            this.wf9RadioButton.Text = "radioButton10";
            this.wf9RadioButton.UseVisualStyleBackColor = true;
            this.wf9RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf10RadioButton
            // 
            this.wf10RadioButton.AutoSize = true;
            this.wf10RadioButton.Enabled = false;
            this.wf10RadioButton.Location = new System.Drawing.Point(36, 312);
            this.wf10RadioButton.Name = "wf10RadioButton";
            this.wf10RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf10RadioButton.TabIndex = 7;
            this.wf10RadioButton.Text = "radioButton8";
            this.wf10RadioButton.UseVisualStyleBackColor = true;
            this.wf10RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf4RadioButton
            // 
            this.wf4RadioButton.AutoSize = true;
            this.wf4RadioButton.Location = new System.Drawing.Point(36, 120);
            this.wf4RadioButton.Name = "wf4RadioButton";
            this.wf4RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf4RadioButton.TabIndex = 6;
            this.wf4RadioButton.Text = "radioButton7";
            this.wf4RadioButton.UseVisualStyleBackColor = true;
            this.wf4RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf5RadioButton
            // 
            this.wf5RadioButton.AutoSize = true;
            this.wf5RadioButton.Location = new System.Drawing.Point(36, 152);
            this.wf5RadioButton.Name = "wf5RadioButton";
            this.wf5RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf5RadioButton.TabIndex = 5;
            this.wf5RadioButton.Text = "radioButton6";
            this.wf5RadioButton.UseVisualStyleBackColor = true;
            this.wf5RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf6RadioButton
            // 
            this.wf6RadioButton.AutoSize = true;
            this.wf6RadioButton.Location = new System.Drawing.Point(36, 184);
            this.wf6RadioButton.Name = "wf6RadioButton";
            this.wf6RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf6RadioButton.TabIndex = 4;
            this.wf6RadioButton.Text = "radioButton5";
            this.wf6RadioButton.UseVisualStyleBackColor = true;
            this.wf6RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf7RadioButton
            // 
            this.wf7RadioButton.AutoSize = true;
            this.wf7RadioButton.Location = new System.Drawing.Point(36, 216);
            this.wf7RadioButton.Name = "wf7RadioButton";
            this.wf7RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf7RadioButton.TabIndex = 3;
            this.wf7RadioButton.Text = "radioButton4";
            this.wf7RadioButton.UseVisualStyleBackColor = true;
            this.wf7RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf3RadioButton
            // 
            this.wf3RadioButton.AutoSize = true;
            this.wf3RadioButton.Location = new System.Drawing.Point(36, 88);
            this.wf3RadioButton.Name = "wf3RadioButton";
            this.wf3RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf3RadioButton.TabIndex = 2;
            this.wf3RadioButton.Text = "radioButton3";
            this.wf3RadioButton.UseVisualStyleBackColor = true;
            this.wf3RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf2RadioButton
            // 
            this.wf2RadioButton.AutoSize = true;
            this.wf2RadioButton.Location = new System.Drawing.Point(36, 56);
            this.wf2RadioButton.Name = "wf2RadioButton";
            this.wf2RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf2RadioButton.TabIndex = 1;
            this.wf2RadioButton.Text = "radioButton2";
            this.wf2RadioButton.UseVisualStyleBackColor = true;
            this.wf2RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // wf1RadioButton
            // 
            this.wf1RadioButton.AutoSize = true;
            this.wf1RadioButton.Checked = true;
            this.wf1RadioButton.Location = new System.Drawing.Point(36, 24);
            this.wf1RadioButton.Name = "wf1RadioButton";
            this.wf1RadioButton.Size = new System.Drawing.Size(85, 17);
            this.wf1RadioButton.TabIndex = 0;
            this.wf1RadioButton.TabStop = true;
            this.wf1RadioButton.Text = "radioButton1";
            this.wf1RadioButton.UseVisualStyleBackColor = true;
            this.wf1RadioButton.CheckedChanged += new System.EventHandler(this.groupBox1_Enter);
            // 
            // pulseBlankingEnableCheckBox
            // 
            this.pulseBlankingEnableCheckBox.AutoSize = true;
            this.pulseBlankingEnableCheckBox.Checked = true;
            this.pulseBlankingEnableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pulseBlankingEnableCheckBox.Location = new System.Drawing.Point(233, 283);
            this.pulseBlankingEnableCheckBox.Name = "pulseBlankingEnableCheckBox";
            this.pulseBlankingEnableCheckBox.Size = new System.Drawing.Size(132, 17);
            this.pulseBlankingEnableCheckBox.TabIndex = 89;
            this.pulseBlankingEnableCheckBox.Text = "Pulse Blanking Enable";
            this.pulseBlankingEnableCheckBox.UseVisualStyleBackColor = true;
            this.pulseBlankingEnableCheckBox.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(479, 358);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 13);
            this.label5.TabIndex = 91;
            this.label5.Text = "User Waveform File Chan 1";
            // 
            // wfFileChan1Box
            // 
            this.wfFileChan1Box.Enabled = false;
            this.wfFileChan1Box.Location = new System.Drawing.Point(482, 374);
            this.wfFileChan1Box.Multiline = true;
            this.wfFileChan1Box.Name = "wfFileChan1Box";
            this.wfFileChan1Box.Size = new System.Drawing.Size(403, 44);
            this.wfFileChan1Box.TabIndex = 90;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 522);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.wfFileChan1Box);
            this.Controls.Add(this.pulseBlankingEnableCheckBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chassisResourceStringBox);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.referenceResourceStringBox);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.vsg2ResourceStringBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.simulateBox);
            this.Controls.Add(this.AnalogBox);
            this.Controls.Add(this.ModEnableControl);
            this.Controls.Add(this.RfEnableControl);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.wfFileChan2Box);
            this.Controls.Add(this.loadWaveformButton);
            this.Controls.Add(this.monitorButton);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.initButton);
            this.Controls.Add(this.vsg1ResourceStringBox);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "MIMO M9381A Demo Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Close);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.AnalogBox.ResumeLayout(false);
            this.AnalogBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Freq2MHzControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amp_dBmControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreqMHzControl)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox vsg1ResourceStringBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button initButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel errorStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel testStatusLabel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox wfFileChan2Box;
        private System.Windows.Forms.Button loadWaveformButton;
        private System.Windows.Forms.Button monitorButton;
        internal System.Windows.Forms.GroupBox AnalogBox;
        internal System.Windows.Forms.NumericUpDown Amp_dBmControl;
        internal System.Windows.Forms.Label Frequency;
        internal System.Windows.Forms.NumericUpDown FreqMHzControl;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.CheckBox ModEnableControl;
        internal System.Windows.Forms.CheckBox RfEnableControl;
        private System.Windows.Forms.CheckBox simulateBox;
        private System.Windows.Forms.TextBox vsg2ResourceStringBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox referenceResourceStringBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox chassisResourceStringBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton wf8RadioButton;
        private System.Windows.Forms.RadioButton wf9RadioButton;
        private System.Windows.Forms.RadioButton wf10RadioButton;
        private System.Windows.Forms.RadioButton wf4RadioButton;
        private System.Windows.Forms.RadioButton wf5RadioButton;
        private System.Windows.Forms.RadioButton wf6RadioButton;
        private System.Windows.Forms.RadioButton wf7RadioButton;
        private System.Windows.Forms.RadioButton wf3RadioButton;
        private System.Windows.Forms.RadioButton wf2RadioButton;
        private System.Windows.Forms.RadioButton wf1RadioButton;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.NumericUpDown Freq2MHzControl;
        internal System.Windows.Forms.CheckBox pulseBlankingEnableCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox wfFileChan1Box;
    }
}
