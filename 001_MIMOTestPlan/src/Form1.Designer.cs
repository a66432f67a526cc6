namespace MIMOTestPlan
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.AnalogBox = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Freq4MHzControl = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pulseBlankingEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.Freq3MHzControl = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.Freq2MHzControl = new System.Windows.Forms.NumericUpDown();
            this.Amp_dBmControl = new System.Windows.Forms.NumericUpDown();
            this.Frequency = new System.Windows.Forms.Label();
            this.ModEnableControl = new System.Windows.Forms.CheckBox();
            this.FreqMHzControl = new System.Windows.Forms.NumericUpDown();
            this.RfEnableControl = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.simulateBox = new System.Windows.Forms.CheckBox();
            this.vsg2ResourceStringBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.referenceResourceStringBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chassisResourceStringBox = new System.Windows.Forms.TextBox();
            this.chassisVSGResourceLabel = new System.Windows.Forms.Label();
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
            this.label5 = new System.Windows.Forms.Label();
            this.wfFileChan1Box = new System.Windows.Forms.TextBox();
            this.vsg3ResourceStringBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.vsg4ResourceStringBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.wfFileChan3Box = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.vsaChassisEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.chassisVSAResourceStringBox = new System.Windows.Forms.TextBox();
            this.chassisVSAResourceLabel = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.numChannelsControl = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.repetitionsControl = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sequenceRadioButton = new System.Windows.Forms.RadioButton();
            this.continuousRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.wfFileChan4Box = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.EVMResultBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.AmpCh3_dBmControl = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.AmpCh2_dBmControl = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.AmpCh4_dBmControl = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.trackAmplitudeChangesCheckBox = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            this.AnalogBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Freq4MHzControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Freq3MHzControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Freq2MHzControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amp_dBmControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreqMHzControl)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChannelsControl)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repetitionsControl)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AmpCh3_dBmControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmpCh2_dBmControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmpCh4_dBmControl)).BeginInit();
            this.SuspendLayout();
            // 
            // vsg1ResourceStringBox
            // 
            this.vsg1ResourceStringBox.Location = new System.Drawing.Point(14, 163);
            this.vsg1ResourceStringBox.Multiline = true;
            this.vsg1ResourceStringBox.Name = "vsg1ResourceStringBox";
            this.vsg1ResourceStringBox.Size = new System.Drawing.Size(224, 34);
            this.vsg1ResourceStringBox.TabIndex = 3;
            this.vsg1ResourceStringBox.Text = "M9381Chan1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "M9381A VSG 1 Resource String";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(88, 535);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(56, 23);
            this.closeButton.TabIndex = 9;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // initButton
            // 
            this.initButton.Location = new System.Drawing.Point(13, 535);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 651);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(907, 22);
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
            this.label19.Location = new System.Drawing.Point(148, 60);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(137, 13);
            this.label19.TabIndex = 64;
            this.label19.Text = "User Waveform File Chan 2";
            // 
            // wfFileChan2Box
            // 
            this.wfFileChan2Box.Enabled = false;
            this.wfFileChan2Box.Location = new System.Drawing.Point(151, 76);
            this.wfFileChan2Box.Multiline = true;
            this.wfFileChan2Box.Name = "wfFileChan2Box";
            this.wfFileChan2Box.Size = new System.Drawing.Size(403, 29);
            this.wfFileChan2Box.TabIndex = 63;
            this.wfFileChan2Box.TextChanged += new System.EventHandler(this.wfFileChan1Box_TextChanged);
            // 
            // loadWaveformButton
            // 
            this.loadWaveformButton.Location = new System.Drawing.Point(25, 78);
            this.loadWaveformButton.Name = "loadWaveformButton";
            this.loadWaveformButton.Size = new System.Drawing.Size(106, 45);
            this.loadWaveformButton.TabIndex = 62;
            this.loadWaveformButton.Text = "Load User Waveform Files";
            this.loadWaveformButton.UseVisualStyleBackColor = true;
            this.loadWaveformButton.Click += new System.EventHandler(this.loadWaveformButton_Click);
            // 
            // AnalogBox
            // 
            this.AnalogBox.Controls.Add(this.trackAmplitudeChangesCheckBox);
            this.AnalogBox.Controls.Add(this.label26);
            this.AnalogBox.Controls.Add(this.AmpCh4_dBmControl);
            this.AnalogBox.Controls.Add(this.label27);
            this.AnalogBox.Controls.Add(this.label24);
            this.AnalogBox.Controls.Add(this.AmpCh2_dBmControl);
            this.AnalogBox.Controls.Add(this.label25);
            this.AnalogBox.Controls.Add(this.label13);
            this.AnalogBox.Controls.Add(this.AmpCh3_dBmControl);
            this.AnalogBox.Controls.Add(this.label23);
            this.AnalogBox.Controls.Add(this.label4);
            this.AnalogBox.Controls.Add(this.label15);
            this.AnalogBox.Controls.Add(this.label16);
            this.AnalogBox.Controls.Add(this.Freq4MHzControl);
            this.AnalogBox.Controls.Add(this.label11);
            this.AnalogBox.Controls.Add(this.label14);
            this.AnalogBox.Controls.Add(this.pulseBlankingEnableCheckBox);
            this.AnalogBox.Controls.Add(this.Freq3MHzControl);
            this.AnalogBox.Controls.Add(this.label8);
            this.AnalogBox.Controls.Add(this.label10);
            this.AnalogBox.Controls.Add(this.Freq2MHzControl);
            this.AnalogBox.Controls.Add(this.Amp_dBmControl);
            this.AnalogBox.Controls.Add(this.Frequency);
            this.AnalogBox.Controls.Add(this.ModEnableControl);
            this.AnalogBox.Controls.Add(this.FreqMHzControl);
            this.AnalogBox.Controls.Add(this.RfEnableControl);
            this.AnalogBox.Controls.Add(this.Label2);
            this.AnalogBox.Controls.Add(this.Label3);
            this.AnalogBox.Location = new System.Drawing.Point(261, 10);
            this.AnalogBox.Name = "AnalogBox";
            this.AnalogBox.Size = new System.Drawing.Size(218, 265);
            this.AnalogBox.TabIndex = 70;
            this.AnalogBox.TabStop = false;
            this.AnalogBox.Text = "RF Tuning";
            this.AnalogBox.Enter += new System.EventHandler(this.AnalogBox_Enter);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(181, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 51;
            this.label15.Text = "MHz";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(109, 61);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 13);
            this.label16.TabIndex = 49;
            this.label16.Text = "Chan 4 Freq";
            // 
            // Freq4MHzControl
            // 
            this.Freq4MHzControl.DecimalPlaces = 3;
            this.Freq4MHzControl.Enabled = false;
            this.Freq4MHzControl.Location = new System.Drawing.Point(109, 78);
            this.Freq4MHzControl.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.Freq4MHzControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Freq4MHzControl.Name = "Freq4MHzControl";
            this.Freq4MHzControl.Size = new System.Drawing.Size(75, 20);
            this.Freq4MHzControl.TabIndex = 50;
            this.Freq4MHzControl.ThousandsSeparator = true;
            this.Freq4MHzControl.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Freq4MHzControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(181, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 48;
            this.label11.Text = "MHz";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(109, 21);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 13);
            this.label14.TabIndex = 46;
            this.label14.Text = "Chan 3 Freq";
            // 
            // pulseBlankingEnableCheckBox
            // 
            this.pulseBlankingEnableCheckBox.AutoSize = true;
            this.pulseBlankingEnableCheckBox.Checked = true;
            this.pulseBlankingEnableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pulseBlankingEnableCheckBox.Location = new System.Drawing.Point(81, 241);
            this.pulseBlankingEnableCheckBox.Name = "pulseBlankingEnableCheckBox";
            this.pulseBlankingEnableCheckBox.Size = new System.Drawing.Size(132, 17);
            this.pulseBlankingEnableCheckBox.TabIndex = 89;
            this.pulseBlankingEnableCheckBox.Text = "Pulse Blanking Enable";
            this.pulseBlankingEnableCheckBox.UseVisualStyleBackColor = true;
            this.pulseBlankingEnableCheckBox.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // Freq3MHzControl
            // 
            this.Freq3MHzControl.DecimalPlaces = 3;
            this.Freq3MHzControl.Enabled = false;
            this.Freq3MHzControl.Location = new System.Drawing.Point(109, 38);
            this.Freq3MHzControl.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.Freq3MHzControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Freq3MHzControl.Name = "Freq3MHzControl";
            this.Freq3MHzControl.Size = new System.Drawing.Size(75, 20);
            this.Freq3MHzControl.TabIndex = 47;
            this.Freq3MHzControl.ThousandsSeparator = true;
            this.Freq3MHzControl.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Freq3MHzControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(78, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "MHz";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "Chan 2 Freq";
            // 
            // Freq2MHzControl
            // 
            this.Freq2MHzControl.DecimalPlaces = 3;
            this.Freq2MHzControl.Enabled = false;
            this.Freq2MHzControl.Location = new System.Drawing.Point(6, 78);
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
            this.Amp_dBmControl.Location = new System.Drawing.Point(6, 153);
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
            this.Amp_dBmControl.Size = new System.Drawing.Size(75, 20);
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
            // ModEnableControl
            // 
            this.ModEnableControl.AutoSize = true;
            this.ModEnableControl.Checked = true;
            this.ModEnableControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ModEnableControl.Location = new System.Drawing.Point(6, 217);
            this.ModEnableControl.Name = "ModEnableControl";
            this.ModEnableControl.Size = new System.Drawing.Size(114, 17);
            this.ModEnableControl.TabIndex = 68;
            this.ModEnableControl.Text = "Modulation Enable";
            this.ModEnableControl.UseVisualStyleBackColor = true;
            this.ModEnableControl.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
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
            // RfEnableControl
            // 
            this.RfEnableControl.AutoSize = true;
            this.RfEnableControl.Checked = true;
            this.RfEnableControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RfEnableControl.Location = new System.Drawing.Point(6, 241);
            this.RfEnableControl.Name = "RfEnableControl";
            this.RfEnableControl.Size = new System.Drawing.Size(76, 17);
            this.RfEnableControl.TabIndex = 66;
            this.RfEnableControl.Text = "RF Enable";
            this.RfEnableControl.UseVisualStyleBackColor = true;
            this.RfEnableControl.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(6, 136);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(75, 13);
            this.Label2.TabIndex = 36;
            this.Label2.Text = "Ch1 Amplitude";
            this.Label2.Click += new System.EventHandler(this.Label2_Click);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(78, 40);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(29, 13);
            this.Label3.TabIndex = 41;
            this.Label3.Text = "MHz";
            // 
            // simulateBox
            // 
            this.simulateBox.AutoSize = true;
            this.simulateBox.Location = new System.Drawing.Point(13, 566);
            this.simulateBox.Name = "simulateBox";
            this.simulateBox.Size = new System.Drawing.Size(121, 17);
            this.simulateBox.TabIndex = 75;
            this.simulateBox.Text = "Simulated Hardware";
            this.simulateBox.UseVisualStyleBackColor = true;
            // 
            // vsg2ResourceStringBox
            // 
            this.vsg2ResourceStringBox.Location = new System.Drawing.Point(13, 225);
            this.vsg2ResourceStringBox.Multiline = true;
            this.vsg2ResourceStringBox.Name = "vsg2ResourceStringBox";
            this.vsg2ResourceStringBox.Size = new System.Drawing.Size(224, 42);
            this.vsg2ResourceStringBox.TabIndex = 82;
            this.vsg2ResourceStringBox.Text = "M9381Chan2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 209);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 13);
            this.label9.TabIndex = 83;
            this.label9.Text = "M9381A VSG 2 Resource String";
            // 
            // referenceResourceStringBox
            // 
            this.referenceResourceStringBox.Location = new System.Drawing.Point(14, 108);
            this.referenceResourceStringBox.Multiline = true;
            this.referenceResourceStringBox.Name = "referenceResourceStringBox";
            this.referenceResourceStringBox.Size = new System.Drawing.Size(223, 29);
            this.referenceResourceStringBox.TabIndex = 84;
            this.referenceResourceStringBox.TextChanged += new System.EventHandler(this.M9300ResourceStringBox_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(179, 13);
            this.label12.TabIndex = 85;
            this.label12.Text = "M9300A Reference Resource String";
            // 
            // chassisResourceStringBox
            // 
            this.chassisResourceStringBox.Location = new System.Drawing.Point(11, 408);
            this.chassisResourceStringBox.Multiline = true;
            this.chassisResourceStringBox.Name = "chassisResourceStringBox";
            this.chassisResourceStringBox.Size = new System.Drawing.Size(224, 23);
            this.chassisResourceStringBox.TabIndex = 86;
            // 
            // chassisVSGResourceLabel
            // 
            this.chassisVSGResourceLabel.AutoSize = true;
            this.chassisVSGResourceLabel.Location = new System.Drawing.Point(14, 390);
            this.chassisVSGResourceLabel.Name = "chassisVSGResourceLabel";
            this.chassisVSGResourceLabel.Size = new System.Drawing.Size(165, 13);
            this.chassisVSGResourceLabel.TabIndex = 87;
            this.chassisVSGResourceLabel.Text = "M9018A Chassis Resource String";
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
            this.groupBox1.Location = new System.Drawing.Point(485, 10);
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(148, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 13);
            this.label5.TabIndex = 91;
            this.label5.Text = "User Waveform File Chan 1";
            // 
            // wfFileChan1Box
            // 
            this.wfFileChan1Box.Enabled = false;
            this.wfFileChan1Box.Location = new System.Drawing.Point(151, 31);
            this.wfFileChan1Box.Multiline = true;
            this.wfFileChan1Box.Name = "wfFileChan1Box";
            this.wfFileChan1Box.Size = new System.Drawing.Size(403, 29);
            this.wfFileChan1Box.TabIndex = 90;
            // 
            // vsg3ResourceStringBox
            // 
            this.vsg3ResourceStringBox.Enabled = false;
            this.vsg3ResourceStringBox.Location = new System.Drawing.Point(13, 288);
            this.vsg3ResourceStringBox.Multiline = true;
            this.vsg3ResourceStringBox.Name = "vsg3ResourceStringBox";
            this.vsg3ResourceStringBox.Size = new System.Drawing.Size(224, 29);
            this.vsg3ResourceStringBox.TabIndex = 92;
            this.vsg3ResourceStringBox.Text = "M9381Chan3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 272);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(160, 13);
            this.label6.TabIndex = 93;
            this.label6.Text = "M9381A VSG 3 Resource String";
            // 
            // vsg4ResourceStringBox
            // 
            this.vsg4ResourceStringBox.Enabled = false;
            this.vsg4ResourceStringBox.Location = new System.Drawing.Point(11, 339);
            this.vsg4ResourceStringBox.Multiline = true;
            this.vsg4ResourceStringBox.Name = "vsg4ResourceStringBox";
            this.vsg4ResourceStringBox.Size = new System.Drawing.Size(224, 32);
            this.vsg4ResourceStringBox.TabIndex = 94;
            this.vsg4ResourceStringBox.Text = "M9381Chan4";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 323);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 13);
            this.label7.TabIndex = 95;
            this.label7.Text = "M9381A VSG 4 Resource String";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(148, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 13);
            this.label17.TabIndex = 97;
            this.label17.Text = "User Waveform File Chan 3";
            // 
            // wfFileChan3Box
            // 
            this.wfFileChan3Box.Enabled = false;
            this.wfFileChan3Box.Location = new System.Drawing.Point(151, 124);
            this.wfFileChan3Box.Multiline = true;
            this.wfFileChan3Box.Name = "wfFileChan3Box";
            this.wfFileChan3Box.Size = new System.Drawing.Size(403, 27);
            this.wfFileChan3Box.TabIndex = 96;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(23, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(874, 619);
            this.tabControl1.TabIndex = 98;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.vsaChassisEnableCheckBox);
            this.tabPage1.Controls.Add(this.chassisVSAResourceStringBox);
            this.tabPage1.Controls.Add(this.chassisVSAResourceLabel);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.numChannelsControl);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.simulateBox);
            this.tabPage1.Controls.Add(this.closeButton);
            this.tabPage1.Controls.Add(this.initButton);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.referenceResourceStringBox);
            this.tabPage1.Controls.Add(this.vsg4ResourceStringBox);
            this.tabPage1.Controls.Add(this.chassisResourceStringBox);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.AnalogBox);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.vsg3ResourceStringBox);
            this.tabPage1.Controls.Add(this.vsg1ResourceStringBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.vsg2ResourceStringBox);
            this.tabPage1.Controls.Add(this.chassisVSGResourceLabel);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(866, 593);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.TextChanged += new System.EventHandler(this.numChannelsChanged);
            // 
            // vsaChassisEnableCheckBox
            // 
            this.vsaChassisEnableCheckBox.AutoSize = true;
            this.vsaChassisEnableCheckBox.Checked = true;
            this.vsaChassisEnableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vsaChassisEnableCheckBox.Location = new System.Drawing.Point(20, 453);
            this.vsaChassisEnableCheckBox.Name = "vsaChassisEnableCheckBox";
            this.vsaChassisEnableCheckBox.Size = new System.Drawing.Size(122, 17);
            this.vsaChassisEnableCheckBox.TabIndex = 90;
            this.vsaChassisEnableCheckBox.Text = "Enable VSA Chassis";
            this.vsaChassisEnableCheckBox.UseVisualStyleBackColor = true;
            this.vsaChassisEnableCheckBox.Click += new System.EventHandler(this.vsaEnableChanged);
            // 
            // chassisVSAResourceStringBox
            // 
            this.chassisVSAResourceStringBox.Location = new System.Drawing.Point(11, 501);
            this.chassisVSAResourceStringBox.Multiline = true;
            this.chassisVSAResourceStringBox.Name = "chassisVSAResourceStringBox";
            this.chassisVSAResourceStringBox.Size = new System.Drawing.Size(224, 23);
            this.chassisVSAResourceStringBox.TabIndex = 103;
            // 
            // chassisVSAResourceLabel
            // 
            this.chassisVSAResourceLabel.AutoSize = true;
            this.chassisVSAResourceLabel.Location = new System.Drawing.Point(14, 483);
            this.chassisVSAResourceLabel.Name = "chassisVSAResourceLabel";
            this.chassisVSAResourceLabel.Size = new System.Drawing.Size(189, 13);
            this.chassisVSAResourceLabel.TabIndex = 104;
            this.chassisVSAResourceLabel.Text = "M9018A VSA Chassis Resource String";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(103, 13);
            this.label21.TabIndex = 102;
            this.label21.Text = "Number of Channels";
            // 
            // numChannelsControl
            // 
            this.numChannelsControl.Location = new System.Drawing.Point(13, 43);
            this.numChannelsControl.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numChannelsControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numChannelsControl.Name = "numChannelsControl";
            this.numChannelsControl.Size = new System.Drawing.Size(76, 20);
            this.numChannelsControl.TabIndex = 90;
            this.numChannelsControl.ThousandsSeparator = true;
            this.numChannelsControl.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numChannelsControl.ValueChanged += new System.EventHandler(this.numChannelsChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.repetitionsControl);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Location = new System.Drawing.Point(271, 277);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 94);
            this.groupBox4.TabIndex = 101;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Playback Mode";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(43, 59);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(124, 23);
            this.button2.TabIndex = 99;
            this.button2.Text = "Play Waveform Files";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.playWaveformButtonClicked);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(107, 13);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 13);
            this.label20.TabIndex = 52;
            this.label20.Text = "Repetitions";
            this.label20.Click += new System.EventHandler(this.label20_Click);
            // 
            // repetitionsControl
            // 
            this.repetitionsControl.Location = new System.Drawing.Point(110, 29);
            this.repetitionsControl.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.repetitionsControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repetitionsControl.Name = "repetitionsControl";
            this.repetitionsControl.Size = new System.Drawing.Size(76, 20);
            this.repetitionsControl.TabIndex = 52;
            this.repetitionsControl.ThousandsSeparator = true;
            this.repetitionsControl.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sequenceRadioButton);
            this.groupBox2.Controls.Add(this.continuousRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(7, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(86, 46);
            this.groupBox2.TabIndex = 98;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sequencing";
            // 
            // sequenceRadioButton
            // 
            this.sequenceRadioButton.AutoSize = true;
            this.sequenceRadioButton.Location = new System.Drawing.Point(6, 28);
            this.sequenceRadioButton.Name = "sequenceRadioButton";
            this.sequenceRadioButton.Size = new System.Drawing.Size(74, 17);
            this.sequenceRadioButton.TabIndex = 1;
            this.sequenceRadioButton.Text = "Sequence";
            this.sequenceRadioButton.UseVisualStyleBackColor = true;
            // 
            // continuousRadioButton
            // 
            this.continuousRadioButton.AutoSize = true;
            this.continuousRadioButton.Checked = true;
            this.continuousRadioButton.Location = new System.Drawing.Point(6, 12);
            this.continuousRadioButton.Name = "continuousRadioButton";
            this.continuousRadioButton.Size = new System.Drawing.Size(78, 17);
            this.continuousRadioButton.TabIndex = 0;
            this.continuousRadioButton.TabStop = true;
            this.continuousRadioButton.Text = "Continuous";
            this.continuousRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.wfFileChan4Box);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.wfFileChan3Box);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.wfFileChan1Box);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.wfFileChan2Box);
            this.groupBox3.Controls.Add(this.loadWaveformButton);
            this.groupBox3.Location = new System.Drawing.Point(271, 377);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 215);
            this.groupBox3.TabIndex = 100;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "User Waveforms";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(148, 155);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(137, 13);
            this.label22.TabIndex = 99;
            this.label22.Text = "User Waveform File Chan 4";
            // 
            // wfFileChan4Box
            // 
            this.wfFileChan4Box.Enabled = false;
            this.wfFileChan4Box.Location = new System.Drawing.Point(151, 171);
            this.wfFileChan4Box.Multiline = true;
            this.wfFileChan4Box.Name = "wfFileChan4Box";
            this.wfFileChan4Box.Size = new System.Drawing.Size(403, 27);
            this.wfFileChan4Box.TabIndex = 98;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.EVMResultBox);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(866, 593);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Measurement";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(345, 83);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(79, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "RMS EVM (dB)";
            // 
            // EVMResultBox
            // 
            this.EVMResultBox.Location = new System.Drawing.Point(430, 80);
            this.EVMResultBox.Name = "EVMResultBox";
            this.EVMResultBox.Size = new System.Drawing.Size(100, 20);
            this.EVMResultBox.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(125, 78);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(169, 87);
            this.button1.TabIndex = 0;
            this.button1.Text = "Measure";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.measureButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(81, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 90;
            this.label4.Text = "dBm";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(184, 157);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(28, 13);
            this.label13.TabIndex = 93;
            this.label13.Text = "dBm";
            // 
            // AmpCh3_dBmControl
            // 
            this.AmpCh3_dBmControl.DecimalPlaces = 2;
            this.AmpCh3_dBmControl.Enabled = false;
            this.AmpCh3_dBmControl.Location = new System.Drawing.Point(109, 153);
            this.AmpCh3_dBmControl.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.AmpCh3_dBmControl.Minimum = new decimal(new int[] {
            130,
            0,
            0,
            -2147483648});
            this.AmpCh3_dBmControl.Name = "AmpCh3_dBmControl";
            this.AmpCh3_dBmControl.Size = new System.Drawing.Size(75, 20);
            this.AmpCh3_dBmControl.TabIndex = 92;
            this.AmpCh3_dBmControl.ThousandsSeparator = true;
            this.AmpCh3_dBmControl.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.AmpCh3_dBmControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(109, 136);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 91;
            this.label23.Text = "Ch3 Amplitude";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(81, 196);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(28, 13);
            this.label24.TabIndex = 96;
            this.label24.Text = "dBm";
            // 
            // AmpCh2_dBmControl
            // 
            this.AmpCh2_dBmControl.DecimalPlaces = 2;
            this.AmpCh2_dBmControl.Enabled = false;
            this.AmpCh2_dBmControl.Location = new System.Drawing.Point(6, 192);
            this.AmpCh2_dBmControl.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.AmpCh2_dBmControl.Minimum = new decimal(new int[] {
            130,
            0,
            0,
            -2147483648});
            this.AmpCh2_dBmControl.Name = "AmpCh2_dBmControl";
            this.AmpCh2_dBmControl.Size = new System.Drawing.Size(75, 20);
            this.AmpCh2_dBmControl.TabIndex = 95;
            this.AmpCh2_dBmControl.ThousandsSeparator = true;
            this.AmpCh2_dBmControl.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.AmpCh2_dBmControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 175);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(75, 13);
            this.label25.TabIndex = 94;
            this.label25.Text = "Ch2 Amplitude";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(184, 196);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(28, 13);
            this.label26.TabIndex = 99;
            this.label26.Text = "dBm";
            // 
            // AmpCh4_dBmControl
            // 
            this.AmpCh4_dBmControl.DecimalPlaces = 2;
            this.AmpCh4_dBmControl.Enabled = false;
            this.AmpCh4_dBmControl.Location = new System.Drawing.Point(109, 192);
            this.AmpCh4_dBmControl.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.AmpCh4_dBmControl.Minimum = new decimal(new int[] {
            130,
            0,
            0,
            -2147483648});
            this.AmpCh4_dBmControl.Name = "AmpCh4_dBmControl";
            this.AmpCh4_dBmControl.Size = new System.Drawing.Size(75, 20);
            this.AmpCh4_dBmControl.TabIndex = 98;
            this.AmpCh4_dBmControl.ThousandsSeparator = true;
            this.AmpCh4_dBmControl.Value = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.AmpCh4_dBmControl.ValueChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(109, 175);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(75, 13);
            this.label27.TabIndex = 97;
            this.label27.Text = "Ch4 Amplitude";
            // 
            // trackAmplitudeChangesCheckBox
            // 
            this.trackAmplitudeChangesCheckBox.AutoSize = true;
            this.trackAmplitudeChangesCheckBox.Checked = true;
            this.trackAmplitudeChangesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.trackAmplitudeChangesCheckBox.Location = new System.Drawing.Point(6, 116);
            this.trackAmplitudeChangesCheckBox.Name = "trackAmplitudeChangesCheckBox";
            this.trackAmplitudeChangesCheckBox.Size = new System.Drawing.Size(148, 17);
            this.trackAmplitudeChangesCheckBox.TabIndex = 100;
            this.trackAmplitudeChangesCheckBox.Text = "Track Amplitude Changes";
            this.trackAmplitudeChangesCheckBox.UseVisualStyleBackColor = true;
            this.trackAmplitudeChangesCheckBox.CheckedChanged += new System.EventHandler(this.M9381_ValueChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 673);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "MIMO M9381A Demo Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Close);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.AnalogBox.ResumeLayout(false);
            this.AnalogBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Freq4MHzControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Freq3MHzControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Freq2MHzControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amp_dBmControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreqMHzControl)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChannelsControl)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repetitionsControl)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AmpCh3_dBmControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmpCh2_dBmControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmpCh4_dBmControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
        internal System.Windows.Forms.GroupBox AnalogBox;
        internal System.Windows.Forms.NumericUpDown Amp_dBmControl;
        internal System.Windows.Forms.Label Frequency;
        internal System.Windows.Forms.NumericUpDown FreqMHzControl;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.CheckBox ModEnableControl;
        internal System.Windows.Forms.CheckBox RfEnableControl;
        private System.Windows.Forms.CheckBox simulateBox;
        private System.Windows.Forms.TextBox vsg2ResourceStringBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox referenceResourceStringBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox chassisResourceStringBox;
        private System.Windows.Forms.Label chassisVSGResourceLabel;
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
        private System.Windows.Forms.TextBox vsg3ResourceStringBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox vsg4ResourceStringBox;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.NumericUpDown Freq4MHzControl;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.NumericUpDown Freq3MHzControl;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox wfFileChan3Box;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox EVMResultBox;
        private System.Windows.Forms.Button button1;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.NumericUpDown repetitionsControl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton sequenceRadioButton;
        private System.Windows.Forms.RadioButton continuousRadioButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label21;
        internal System.Windows.Forms.NumericUpDown numChannelsControl;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox wfFileChan4Box;
        private System.Windows.Forms.TextBox chassisVSAResourceStringBox;
        private System.Windows.Forms.Label chassisVSAResourceLabel;
        internal System.Windows.Forms.CheckBox vsaChassisEnableCheckBox;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.NumericUpDown AmpCh4_dBmControl;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.NumericUpDown AmpCh2_dBmControl;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.NumericUpDown AmpCh3_dBmControl;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.CheckBox trackAmplitudeChangesCheckBox;
    }
}
