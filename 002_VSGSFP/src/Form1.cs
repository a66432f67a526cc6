/*
 * Drives two vector signal generator channels, a reference module and a chassis from one WinForms
 * window. Init opens all four drivers, pushes the GUI settings, uploads a fixed set of waveforms
 * to both channels and starts playback; Close releases the drivers again. Every start goes through
 * playWaveform: both channels first play immediately for power search, then are re-armed on a
 * start event that the reference module fires. mWaveformHandle, kept in step with the waveform
 * radio buttons, names the arb that every play uses, and mInitComplete decides whether GUI changes
 * reach the hardware. Raw IQ files are parsed into doubles with their marker and header files,
 * while Signal Studio files go straight to the driver.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using Agilent.AgM938x.Interop;
using Agilent.AgM9300.Interop;
using Agilent.AgM9018.Interop;

namespace VSG_SFP
{
    public partial class Form1 : Form
    {
        #region Members

        //Stuff for global use within the program
        public bool simulateHardware = false;
        /// <summary>
        /// Default resource strings. The constructor copies them into the four text boxes, and
        /// every Init overwrites them from those boxes, so the boxes are the only way to change
        /// them at run time.
        /// </summary>
        public string M9381Chan1resource = "M9381Chan1";
        public string M9381Chan2resource = "M9381Chan2";
        public string M9300resource = "M9300";
        public string M9018resource = "PXI15::0::0::INSTR";

        /// <summary>
        /// Created by initHardware and set to null by closePxiHardware, so they are null before the
        /// first Init. Most methods below use them without a null check, and only the buttons and
        /// mInitComplete keep those calls away until Init has succeeded.
        /// </summary>
        public IAgM938xEx M9381chan1;
        public IAgM938xEx M9381chan2;
        public IAgM9300Ex M9300;
        public IAgM9018 M9018;

        /// <summary>
        /// Written by each raw-file load and passed to the driver with that upload. They keep their
        /// values between loads, so the .bin branch, which never sets arbScale, passes whatever the
        /// last .WAVEFORM load or this 0.5 default left.
        /// </summary>
        public double arbSampleRate = 0;
        public double arbRmsValue = 0;
        public double arbScale = 0.5;
        public AgM938xMarkerEnum rfMarker = AgM938xMarkerEnum.AgM938xMarkerNone;
        public AgM938xMarkerEnum alcMarker = AgM938xMarkerEnum.AgM938xMarkerNone;
        public double rfLevelOffset = 0;
        public double scaleFactorOffset = 1;

        /// <summary>
        /// Set only at the end of a fully successful Init and cleared by closePxiHardware. GUI
        /// handlers check it before touching the drivers, and readGuiControls checks it before
        /// restarting playback.
        /// </summary>
        public bool mInitComplete = false;

        /// <summary>
        /// Arb name that playWaveform plays on both channels: WF1 to WF9 for the uploads in
        /// loadWaveforms, or "user" for the files loaded by button. groupBox1_Enter keeps it
        /// matched to the radio buttons, and WF1 matches the button the designer checks at start.
        /// </summary>
        public string mWaveformHandle = "WF1";
        public double[] spectrumData = new double[53];
        Stopwatch sw1 = new Stopwatch();

        #endregion


        #region Constructor and destructor
        //Constructor
        public Form1()
        {
            // The controls must exist first. The assignments below then overwrite the designer's
            // text for the resource boxes and the radio buttons.
            InitializeComponent();

            vsg1ResourceStringBox.Text = M9381Chan1resource;
            vsg2ResourceStringBox.Text = M9381Chan2resource;
            referenceResourceStringBox.Text = M9300resource;
            chassisResourceStringBox.Text = M9018resource;

            // Close and Load need open drivers, so both start disabled. Monitor and the tuning
            // controls are already disabled by the designer, and the user waveform radio stays
            // disabled until both user files have loaded.
            closeButton.Enabled = false;
            loadWaveformButton.Enabled = false;
            
            wf1RadioButton.Text = "802.11ac 1-stream 80 MHz BW 256 QAM";
            wf2RadioButton.Text = "802.11ac 1-stream 160 MHz BW 64 QAM";
            wf3RadioButton.Text = "802.11ac 1-stream MCS9 40 MHz BW";
            wf4RadioButton.Text = "802.11n MCS7 20 MHz BW";
            wf5RadioButton.Text = "802.11ac MCS9 2-stream 80 MHz BW";
            wf6RadioButton.Text = "802.11ac MCS9 2-stream 160 MHz BW";
            wf7RadioButton.Text = "802.11n MCS15 40 MHz BW";
            wf8RadioButton.Text = "802.11n MCS15 20 MHz BW";
            wf9RadioButton.Text = "802.11ac MCS9 80+80";
            wf10RadioButton.Text = "User Waveform";
        }
        #endregion


        #region User Interface Methods
        /// <summary>
        /// Reads the resource strings and simulate flag from the GUI, opens the hardware, applies
        /// settings, uploads all waveforms and, if modulation is on, starts playback. If any of it
        /// throws, the fault is shown and the GUI is put back as Close does; otherwise it is
        /// switched to the connected state after the try block.
        /// </summary>
        private void initButton_Click(object sender, EventArgs e)
        {

            //Show program is deep in thought
            Cursor.Current = Cursors.WaitCursor;

            //Update resource and simulateIO switches from user interface
            M9381Chan1resource = vsg1ResourceStringBox.Text;
            M9381Chan2resource = vsg2ResourceStringBox.Text;
            M9300resource = referenceResourceStringBox.Text;
            M9018resource = chassisResourceStringBox.Text;
            simulateHardware = simulateBox.Checked;
            testStatusLabel.Text = "Initializing Hardware";

            try
            {
                //Try to connect to hardware and read gui controls
                initHardware();
                // readGuiControls runs while mInitComplete is still false. It sets frequency,
                // level, pulse mode and the enables but skips its own replay, so the play below is
                // the only start during Init.
                readGuiControls();
                // Uploads come after tuning. A file that fails to load shows a message inside
                // loadVsgWaveform and does not stop Init.
                loadWaveforms();

                // playWaveform catches its own exceptions, so a failed start shows a message and
                // Init still reports complete.
                if (ModEnableControl.Checked) playWaveform();

                // Reached only when every step above has returned without throwing. From here on,
                // GUI changes are pushed to the drivers.
                mInitComplete = true;

            }
            catch (Exception ex)
            {
                // Any exception thrown by initHardware, readGuiControls or loadWaveforms lands
                // here. closeButton_Click then closes whichever instruments did open and puts the
                // GUI back in the not-connected state, so a retry starts with fresh driver
                // objects.
                MessageBox.Show(ex.Message);
                closeButton_Click(sender, e);
                return;
            }


            //Adjust GUI for hardware present state
            testStatusLabel.Text = "Initialized";
            closeButton.Enabled = true;
            initButton.Enabled = false;
            simulateBox.Enabled = false;
            loadWaveformButton.Enabled = true;
            monitorButton.Enabled = true;
            FreqMHzControl.Enabled = true;
            // Only the 80+80 and user waveforms carry their own channel 2 frequency. For every
            // other waveform, readGuiControls keeps it equal to channel 1.
            if ((mWaveformHandle == "user") || (mWaveformHandle == "WF9"))
                Freq2MHzControl.Enabled = true;
            Amp_dBmControl.Enabled = true;

            testStatusLabel.Text = "Initialization Complete";

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Closes all drivers and disables every control that needs them. It is also called after a
        /// failed Init, when some drivers may be null or not initialized.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            //Disconnect from hardware and adjust GUI for hardware not present state
            testStatusLabel.Text = "Closing Hardware";
            // closePxiHardware shows its own exceptions, so the GUI below is reset even when a
            // Close call fails.
            closePxiHardware();
            testStatusLabel.Text = "Press Init to Start";
            closeButton.Enabled = false;
            initButton.Enabled = true;
            simulateBox.Enabled = true;

            loadWaveformButton.Enabled = false;
            monitorButton.Enabled = false;
            FreqMHzControl.Enabled = false;
            Freq2MHzControl.Enabled = false;
            Amp_dBmControl.Enabled = false;

        }

        /// <summary>
        /// Runs on FormClosing and never cancels it. With nothing open, each null check in
        /// closePxiHardware skips its instrument.
        /// </summary>
        private void Form1_Close(object sender, FormClosingEventArgs e)
        {
            //Disconnect from hardware on form exit 
            closePxiHardware();
        }

        /// <summary>
        /// Shared by both frequency boxes, the amplitude box and the RF, modulation and pulse
        /// blanking checkboxes. Every change resends all settings, not only the one that changed.
        /// </summary>
        private void M9381_ValueChanged(object sender, EventArgs e)
        {
            //Update parameters whenever user makes a change; before Init and after Close there is
            //no driver to update
            if (mInitComplete)
                readGuiControls();
        }

        #endregion


        #region M9381 Methods
        /// <summary>
        /// Writes every tuning control to both channels, applying channel 1 before channel 2's
        /// settings are written. Once Init is complete, with modulation and RF both on, it also
        /// restarts playback, so each change replays and reruns power search.
        /// </summary>
        private void readGuiControls()
        {
            if ((mWaveformHandle != "user") && (mWaveformHandle != "WF9"))
            {
                // Setting Value raises ValueChanged, which re-enters this method once Init is
                // complete. In that nested call the two values already match, so no further event
                // fires and the nesting stops at one level. The outer call then carries on and
                // sends everything again.
                Freq2MHzControl.Value = FreqMHzControl.Value;
            }
            // A checked blanking box blanks the output with internal pulsing. An unchecked box
            // leaves the output unpulsed.
            if (pulseBlankingEnableCheckBox.Checked)
            {
                M9381chan1.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseInternal;
                M9381chan2.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseInternal;
            }
            else
            {
                M9381chan1.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseNone;
                M9381chan2.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseNone;
            }

            // The control is in MHz and the driver takes Hz, so the default 5200 MHz becomes
            // 5.2E9. Both channels get the same level from the single amplitude control.
            M9381chan1.RF.Frequency = (double)(FreqMHzControl.Value) * 1E6;
            M9381chan1.RF.Level = (double)(Amp_dBmControl.Value);
            M9381chan1.RF.OutputEnabled = RfEnableControl.Checked;
            M9381chan1.Modulation.Enabled = ModEnableControl.Checked;

            // Each channel gets its own Apply, made after all of that channel's properties are
            // written.
            M9381chan1.Apply();

            M9381chan2.RF.Frequency = (double)(Freq2MHzControl.Value) * 1E6;
            M9381chan2.RF.Level = (double)(Amp_dBmControl.Value);
            M9381chan2.RF.OutputEnabled = RfEnableControl.Checked;
            M9381chan2.Modulation.Enabled = ModEnableControl.Checked;

            M9381chan2.Apply();

            //Pulsed RF mode requires waveform restart each time pulse is turned on
            if (mInitComplete && ModEnableControl.Checked && RfEnableControl.Checked)
            {
                // Skipped during Init because mInitComplete is still false; initButton_Click plays
                // instead.
                playWaveform();
            }

        }

        /// <summary>
        /// Uploads nine named waveforms, WF1 to WF9, to both channels. WF1 to WF4 put the same file
        /// on both channels, while WF5 to WF9 put a different file on each channel under one shared
        /// name. Return values are ignored: a file that fails shows a message and the rest still
        /// load.
        /// </summary>
        private void loadWaveforms()
        {
            //ensure all predefined wfm waveoforms are loaded
            //WF1 - 256 QAM 80 MHz
            string ExampleWaveformPath = @"C:\Program Files (x86)\Agilent\M938x\Example Waveforms\";

            // Files from WF3 on are read from the folder of the running executable. The trailing
            // backslash is needed because loadVsgWaveform joins folder and name by plain
            // concatenation.
            string ExeWaveformPath = Application.StartupPath + @"\";
            // The .wfm extension sends these through the driver's own file upload rather than the
            // raw parsers.
            loadVsgWaveform(ref M9381chan1, ExampleWaveformPath, "WLAN_11ac_256QAM_80MHz.wfm", "WF1");
            loadVsgWaveform(ref M9381chan2, ExampleWaveformPath, "WLAN_11ac_256QAM_80MHz.wfm", "WF1");

            //WF2 – 2^22 – 64 QAM 160 MHz
            loadVsgWaveform(ref M9381chan1, ExampleWaveformPath, "WLAN_11ac_64QAM_160MHz.wfm", "WF2");
            loadVsgWaveform(ref M9381chan2, ExampleWaveformPath, "WLAN_11ac_64QAM_160MHz.wfm", "WF2");

            //WF3 40 MHz 802.11ac
            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211acMCS9_40MHz.wfm", "WF3");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211acMCS9_40MHz.wfm", "WF3");

            //WF4 20 MHz 802.11n
            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211nMCS7_20MHz.wfm", "WF4");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211nMCS7_20MHz.wfm", "WF4");

            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211ac_MCS9_2SS_80MHzBW0.wfm", "WF5");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211ac_MCS9_2SS_80MHzBW1.wfm", "WF5");
            
            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211ac_MCS9_2SS_160MHzBW0.wfm", "WF6");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211ac_MCS9_2SS_160MHzBW1.wfm", "WF6");

            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211n_MCS15_40MHzBW0.wfm", "WF7");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211n_MCS15_40MHzBW1.wfm", "WF7");

            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211n_MCS15_20MHzBW0.wfm", "WF8");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211n_MCS15_20MHzBW1.wfm", "WF8");

            loadVsgWaveform(ref M9381chan1, ExeWaveformPath, "80211ac_MCS9_80plus800_0.wfm", "WF9");
            loadVsgWaveform(ref M9381chan2, ExeWaveformPath, "80211ac_MCS9_80plus801_0.wfm", "WF9");
        }

        /// <summary>
        /// Asks for one file per channel and uploads both under the name "user", replacing any
        /// earlier user waveform. The user radio is enabled only after both uploads succeed.
        /// </summary>
        private void loadWaveformButton_Click(object sender, EventArgs e)
        {
            //command user to load waveform files for user waveform
            openFileDialog1.Filter = "Signal Studio files (*.wfm)|*.wfm|" + "WAVEFORM files (*.WAVEFORM)|*.WAVEFORM|" + "All files (*.*)|*.*";
            // FileName is cleared only before the first prompt, so the second dialog starts from
            // channel 1's pick.
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Select waveform for Channel 1";
            // A cancel on either prompt loads nothing, so channel 2 never gets channel 1's file.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            wfFileChan1Box.Text = openFileDialog1.FileName;

            openFileDialog1.Title = "Select waveform for Channel 2";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            wfFileChan2Box.Text = openFileDialog1.FileName;

            try
            {
                // FileInfo splits each path into folder and name for loadVsgWaveform, which joins
                // them again with the backslash added here.
                System.IO.FileInfo fileInfo1 = new System.IO.FileInfo(wfFileChan1Box.Text);
                System.IO.FileInfo fileInfo2 = new System.IO.FileInfo(wfFileChan2Box.Text);

                // Both channels are stopped before their "user" arb is removed and replaced.
                // Playback resumes only through playWaveform below.
                M9381chan1.Modulation.Stop();
                M9381chan2.Modulation.Stop();

                M9381chan1.Modulation.IQ.RemoveArb("user");
                M9381chan2.Modulation.IQ.RemoveArb("user");
                // If channel 1 fails, channel 2 is not loaded and the user radio stays as it was;
                // loadVsgWaveform has already shown the message.
                if (!loadVsgWaveform(ref M9381chan1, fileInfo1.DirectoryName + "\\", fileInfo1.Name, "user"))
                    return;
                if (!loadVsgWaveform(ref M9381chan2, fileInfo2.DirectoryName + "\\", fileInfo2.Name, "user"))
                    return;

                // playWaveform plays the handle chosen by the radio buttons. That is "user" only
                // if the user radio was already selected; otherwise the previous waveform
                // restarts.
                if (ModEnableControl.Checked) playWaveform();

                testStatusLabel.Text = "Waveform Loaded chan 1: " + fileInfo1.Name + " chan 2: " + fileInfo2.Name;
                wf10RadioButton.Enabled = true;

            }
            catch (Exception ex)
            {
                // Exceptions from the driver calls above are shown here. In that case the status
                // text and the user radio are left unchanged.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Starts both channels, runs power search on each while they play, then stops and re-arms
        /// both to wait for a rising start event, and has the reference module generate a trigger.
        /// Exceptions are shown, not thrown, so callers carry on as if playback had started.
        /// </summary>
        private void playWaveform()
        {
            try
            {
                //Start waveform playback
                M9381chan1.Modulation.PlayArb(mWaveformHandle, AgM938xStartEventEnum.AgM938xStartImmediate);
                M9381chan2.Modulation.PlayArb(mWaveformHandle, AgM938xStartEventEnum.AgM938xStartImmediate);
                // Both channels play for 100 ms before power search measures them.
                System.Threading.Thread.Sleep(100);


               // Run power search and set ALC to the proper level
                double power = 0;
                double evm = 0;
                // Both searches write into the same two locals, so after this pair power and evm
                // hold channel 2's result. Neither value is read here.
                M9381chan1.Calibration.PowerSearch.DoPowerSearch(ref power, ref evm);
                M9381chan2.Calibration.PowerSearch.DoPowerSearch(ref power, ref evm);


                //Off and on again so ALC gets set
                M9381chan1.Modulation.Stop();
                M9381chan2.Modulation.Stop();


                // Re-armed to start on a rising start event instead of at once, channel 2 first.
                // Both are armed before the reference generates its trigger below.
                M9381chan2.Modulation.PlayArb(mWaveformHandle, AgM938xStartEventEnum.AgM938xStartEvent0Rising);
                M9381chan1.Modulation.PlayArb(mWaveformHandle, AgM938xStartEventEnum.AgM938xStartEvent0Rising);
                System.Threading.Thread.Sleep(100);

                // Programmable output trigger 2 of the reference is routed to event 3, and this
                // setting is applied before the trigger is generated.
                M9300.ReferenceBase2.ProgrammableOutputTrigger2.Destination = AgM9300TriggerEnum.AgM9300TriggerEvent3;
                M9300.Apply();
                M9300.ReferenceBase2.ProgrammableOutputTrigger2.GenerateTrigger();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the reference, chassis and both generators, in that order. On each open the
        /// instrument is identified and reset. The simulate flag chosen in the GUI goes into every
        /// options string. Any failure is thrown to the caller, which shows it and closes what did
        /// open.
        /// </summary>
        public void initHardware()
        {
            // err starts non-zero, but each error loop below is do-while and queries at least once
            // regardless.
            int err = -1;
            string errStr = string.Empty;
            bool idQuery = true;
            bool reset = true;

            // The three option strings differ only in their setup key. The simulate checkbox sets
            // Simulate in all three; for example, an unchecked box gives "QueryInstrStatus=true,
            // Simulate=false, ...".
            string vsgOptionsString = string.Format("QueryInstrStatus=true, Simulate={0}, M9381Setup= Model=, Trace=false",
                    simulateHardware ? "true" : "false");

            string referenceOptionsString = string.Format("QueryInstrStatus=true, Simulate={0}, M9300Setup= Model=, Trace=false",
                    simulateHardware ? "true" : "false");

            string chassisOptionsString = string.Format("QueryInstrStatus=true, Simulate={0}, M9018Setup= Model=, Trace=false",
                    simulateHardware ? "true" : "false");

            try
            {
                //Create IViObject and initialize
                M9381chan1 = new AgM938xClass();
                M9381chan2 = new AgM938xClass();
                M9300 = new AgM9300Class();
                M9018 = new AgM9018Class();
                
                // The reference opens first, then the chassis, then the two generator channels.
                M9300.Initialize(M9300resource, idQuery, reset, referenceOptionsString);
                // Drains the error queue left after opening, printing each entry to the console
                // until a query returns zero. Entries found here are not thrown.
                do
                {
                    M9300.Utility.ErrorQuery(ref err, ref errStr);
                    if (err != 0)
                        Console.WriteLine(errStr);
                } while (err != 0);

                // The chassis open has no error-drain loop after it.
                M9018.Initialize(M9018resource, idQuery, reset, chassisOptionsString);
                
                M9381chan1.Initialize(M9381Chan1resource, idQuery, reset, vsgOptionsString);
                
                do
                {
                    M9381chan1.Utility.ErrorQuery(ref err, ref errStr);
                    if (err != 0)
                        Console.WriteLine(errStr);
                } while (err != 0);

                M9381chan2.Initialize(M9381Chan2resource, idQuery, reset, vsgOptionsString);
                
                do
                {
                    M9381chan2.Utility.ErrorQuery(ref err, ref errStr);
                    if (err != 0)
                        Console.WriteLine(errStr);
                } while (err != 0);

                // The three trigger bus connections are made only after every module has opened.
                M9018.TriggerBus.Connect(5, AgM9018TrigBusEnum.AgM9018BusTrigger5);
                M9018.TriggerBus.Connect(1, AgM9018TrigBusEnum.AgM9018BusTrigger4);
                M9018.TriggerBus.Connect(2, AgM9018TrigBusEnum.AgM9018BusTrigger6);

                // ALC starts off on both channels; power search in playWaveform runs later, after
                // the uploads.
                M9381chan1.ALC.Enabled = false;
                M9381chan2.ALC.Enabled = false;
                // RF output and pulse mode follow the current checkboxes, by the same rules
                // readGuiControls applies later.
                bool rfOn =  RfEnableControl.Checked;
                M9381chan1.RF.OutputEnabled = rfOn;
                M9381chan2.RF.OutputEnabled = rfOn;

                if (pulseBlankingEnableCheckBox.Checked)
                {
                    M9381chan1.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseInternal;
                    M9381chan2.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseInternal;
                }
                else
                {
                    M9381chan1.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseNone;
                    M9381chan2.RF.OutputPulseMode = AgM938xOutputPulseModeEnum.AgM938xOutputPulseNone;
                }
                // Both channels get identical external trigger settings on the same trigger line.
                M9381chan1.Triggers.ExternalTrigger.Configure(true, 10e-3, 0.5, AgM938xTriggerSlopeEnum.AgM938xTrigRising, AgM938xTriggerEnum.AgM938xTrigger7, AgM938xTriggerTerminationEnum.AgM938xTrigTermination50Ohm, (int)10E3, AgM938xTimeoutModeEnum.AgM938xTimeoutModeAbort);
                M9381chan2.Triggers.ExternalTrigger.Configure(true, 10e-3, 0.5, AgM938xTriggerSlopeEnum.AgM938xTrigRising, AgM938xTriggerEnum.AgM938xTrigger7, AgM938xTriggerTerminationEnum.AgM938xTrigTermination50Ohm, (int)10E3, AgM938xTimeoutModeEnum.AgM938xTimeoutModeAbort);

                bool modOn =  ModEnableControl.Checked;

                M9381chan1.Modulation.Enabled = modOn;
                M9381chan2.Modulation.Enabled = modOn;

                //use fully synchronized PLL mode (can not use this mode when using External90)
                M9381chan1.Modules.Synthesizer.PLLMode = AgM938xSynthesizerPLLModeEnum.AgM938xSynthesizerPLLModeFullSynchronization;
                M9381chan2.Modules.Synthesizer.PLLMode = AgM938xSynthesizerPLLModeEnum.AgM938xSynthesizerPLLModeFullSynchronization;

            }
            catch (Exception)
            {
                // initButton_Click shows the fault and closes what did open.
                throw;
            }
        }

        /// <summary>
        /// Closes each driver that exists and is open, then clears its reference so the next Init
        /// creates fresh objects. If a Close throws, the message is shown, and the drivers after it
        /// and mInitComplete are left as they were.
        /// </summary>
        public void closePxiHardware()
        {
            try
            {
                //close instruments
                if (M9381chan1 != null)
                    if (M9381chan1.Initialized)
                    {
                        // Nulling after Close means Form1_Close or another Close press skips this
                        // instrument.
                        M9381chan1.Close();
                        M9381chan1 = null;
                    }
                
                if (M9381chan2 != null)
                    if (M9381chan2.Initialized)
                    {
                        M9381chan2.Close();
                        M9381chan2 = null;
                    }

                if (M9300 != null)
                    if (M9300.Initialized)
                    {
                        M9300.Close();
                        M9300 = null;
                    }
                if (M9018 != null)
                    if (M9018.Initialized)
                    {
                        M9018.Close();
                        M9018 = null;
                    }
                // Cleared even when nothing was open. This stops the ValueChanged handlers from
                // calling into null drivers.
                mInitComplete = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region Local Methods

        /// <summary>
        /// Uploads one file to vsg under arbReference. The type is chosen by extension: .wfm and
        /// .SECUREWAVE go straight to the driver. .WAVEFORM and .bin are parsed here, along with
        /// their .MARKERS file and header file, which must exist beside them with the same base
        /// name. Files with other extensions are silently ignored. Errors are shown, not thrown,
        /// and give false.
        /// </summary>
        public bool loadVsgWaveform(ref IAgM938xEx vsg, string filePath, string fileName, string arbReference)
        {
            try
            {

                // The extension test is a case-sensitive substring match, so "x.WFM" matches no
                // branch and the method returns true having uploaded nothing.
                if (fileName.Contains(".wfm") || fileName.Contains(".SECUREWAVE"))
                {
                    vsg.Modulation.IQ.UploadArbAgilentFile(arbReference, filePath + fileName);
                }
                else if (fileName.Contains(".WAVEFORM"))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath + fileName);
                    // Each value is a 16-bit integer, so half the byte length is the value count.
                    // A 4,000,000-byte file gives 2,000,000 values and 1,000,000 IQ pairs.
                    long n = fileInfo.Length / 2;

                    System.IO.FileStream iqStream = new System.IO.FileStream(filePath + fileName, System.IO.FileMode.Open);
                    System.IO.BinaryReader iqData = new System.IO.BinaryReader(iqStream);
                    double[] iq = new double[n];

                    for (int i = 0; i < n; i++)
                    {
                        byte[] sample = iqData.ReadBytes(2);
                        // Reversing the two bytes turns the file's big-endian order into the
                        // little-endian order BitConverter reads on a typical PC. Dividing by
                        // 32768 maps -32768 to -1.0 and the top value to just under 1.0; for
                        // example, 16384 becomes 0.5.
                        Array.Reverse(sample);
                        iq[i] = BitConverter.ToInt16(sample, 0) / 32768.0;
                    }
                    iqData.Close();
                    iqStream.Close();

                    //Get marker data
                    string markerFileName = fileName.Replace(".WAVEFORM", ".MARKERS");
                    // One marker byte per IQ pair. The MARKERS file is read whole and must hold at
                    // least n/2 bytes, or ReadByte throws and the method returns false.
                    System.IO.Stream markerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + markerFileName));
                    System.IO.BinaryReader markerData = new System.IO.BinaryReader(markerStream);
                    byte[] marker = new byte[n / 2];
                    for (int i = 0; i < n / 2; i++)
                    {
                        marker[i] = markerData.ReadByte();
                    }
                    markerData.Close();
                    markerStream.Close();

                    //Get header data, which is in binary format
                    //Click File > Preferences menu item to open the Signal Studio
                    //Preferences dialog box, and clear the Create '.csv' header file checkbox.
                    //Signal Studio now saves the header information in a binary format.

                    string headerFileName = fileName.Replace(".WAVEFORM", ".HEADER");
                    // Traced from the reads below: sample rate in bytes 50 to 57, ALC marker at
                    // byte 62, pulse marker at byte 64, crest factor in bytes 73 to 80 and scale
                    // in bytes 81 to 84. Each multi-byte field is reversed from big-endian before
                    // conversion.
                    System.IO.Stream headerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + headerFileName));
                    System.IO.BinaryReader headerData = new System.IO.BinaryReader(headerStream);
                    //skip leading header bytes
                    for (int i = 0; i < 50; i++)
                        headerData.ReadByte();
                    //double sampleRate; // 64-bit (double precession) floating point number
                    byte[] tmp = headerData.ReadBytes(8);
                    Array.Reverse(tmp);
                    arbSampleRate = BitConverter.ToDouble(tmp, 0);
                    //uint32 reserved_1_; // Reserved
                    for (int i = 0; i < 4; i++)
                        headerData.ReadByte();
                    //uint alcMarkerBit; // 32-bit unsigned integer; '1...n'
                    AgM938xMarkerEnum alcMarkerSetting;
                    // Values 1 to 4 pick the matching marker; any other byte, 0 included, means no
                    // marker.
                    switch (headerData.ReadByte())
                    {
                        case 1:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;

                    }
                    //uint rfMarkerBit; // 32-bit unsigned integer; '1...n'
                    headerData.ReadByte();
                    AgM938xMarkerEnum pulseMarkerSetting;
                    // Same 1 to 4 mapping as the ALC byte, read one byte later after the skipped
                    // byte.
                    switch (headerData.ReadByte())
                    {
                        case 1:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;
                    }
                    //uint32 reserved_2; // Reserved
                    for (int i = 0; i < 8; i++)
                        headerData.ReadByte();
                    //double crestFactor; // 64-bit (double precession) floating point number
                    tmp = headerData.ReadBytes(8);
                    Array.Reverse(tmp);
                    // The header stores a crest factor and the driver takes an RMS level in dB. A
                    // stored 2.0 gives -20 times log10 of 2, which is -6.02, and a stored 0 gives
                    // positive infinity.
                    arbRmsValue = -20.0 * Math.Log10(BitConverter.ToDouble(tmp, 0));

                    //scale factor in percent
                    tmp = headerData.ReadBytes(4);
                    Array.Reverse(tmp);
                    // Stored in percent, so 70.0 becomes 0.7.
                    arbScale = BitConverter.ToSingle(tmp, 0) / 100;

                    headerData.Close();
                    headerStream.Close();

                    // Uses the values just stored in the shared fields, which keep them after the
                    // call.
                    vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference, ref iq, ref marker, arbSampleRate, arbRmsValue, arbScale, alcMarkerSetting, pulseMarkerSetting);
                }
                else if (fileName.Contains(".bin"))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath + fileName);
                    // Each value is an 8-byte little-endian double that BinaryReader reads as is.
                    // A 16,000,000-byte file gives 2,000,000 values and 1,000,000 marker bytes.
                    long n = fileInfo.Length / 8;

                    System.IO.FileStream iqStream = new System.IO.FileStream(filePath + fileName, System.IO.FileMode.Open);
                    System.IO.BinaryReader iqData = new System.IO.BinaryReader(iqStream);
                    double[] iq = new double[n];

                    for (int i = 0; i < n; i++)
                    {
                        iq[i] = iqData.ReadDouble();
                    }
                    iqData.Close();
                    iqStream.Close();

                    //Get marker data
                    string markerFileName = fileName.Replace(".bin", ".MARKERS");
                    System.IO.Stream markerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + markerFileName));
                    System.IO.BinaryReader markerData = new System.IO.BinaryReader(markerStream);
                    byte[] marker = new byte[n / 2];
                    for (int i = 0; i < n / 2; i++)
                    {
                        marker[i] = markerData.ReadByte();
                    }
                    markerData.Close();
                    markerStream.Close();

                    //Get header data which is txt format
                    //Go to Testing /DownLoad ARB tab and get params from ReadMe file
                    string headerFileName = fileName.Replace(".bin", ".ReadMe");
                    // The ReadMe must hold four lines in this fixed order: sample rate, RMS in dB,
                    // pulse marker, ALC hold marker. A missing line makes ReadLine return null,
                    // the Replace then throws, and the method returns false.
                    System.IO.Stream headerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + headerFileName));
                    System.IO.TextReader headerData = new System.IO.StreamReader(headerStream);
                    string tmpStr = headerData.ReadLine();
                    // The label text is removed and leading spaces are trimmed, so "Sample Rate
                    // (Hz): 100000000" gives 1E8. Parsing follows the current culture's number
                    // format.
                    arbSampleRate = Convert.ToDouble(tmpStr.Replace("Sample Rate (Hz):", "").TrimStart(" ".ToCharArray()));
                    tmpStr = headerData.ReadLine();
                    arbRmsValue = Convert.ToDouble(tmpStr.Replace("RMS (dB):", "").TrimStart(" ".ToCharArray()));
                    tmpStr = headerData.ReadLine();
                    AgM938xMarkerEnum pulseMarkerSetting;
                    // Values 1 to 4 pick the matching marker; anything else means none.
                    switch (Convert.ToInt32(tmpStr.Replace("Pulse Marker:", "").TrimStart(" ".ToCharArray())))
                    {
                        case 1:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;
                    }
                    tmpStr = headerData.ReadLine();
                    AgM938xMarkerEnum alcMarkerSetting;
                    // This label already includes its trailing space, so no trim follows;
                    // Convert.ToInt32 accepts surrounding whitespace anyway.
                    switch (Convert.ToInt32(tmpStr.Replace("ALC Hold Marker: ", "")))
                    {
                        case 1:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;
                    }
                    //Previous binary header dropped in favor of text based

                    headerData.Close();
                    headerStream.Close();

                    vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference, ref iq, ref marker, arbSampleRate, arbRmsValue, arbScale, pulseMarkerSetting, alcMarkerSetting);
                }
                // Reached for every branch, including a name that matched none of them.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uploads only a time slice of a raw .WAVEFORM or .bin file, starting at startTime and
        /// lasting timeToLoad seconds, under arbReference with "Short" appended. The header is read
        /// first because its sample rate turns times into value counts. Signal Studio files are
        /// refused by an exception that, like every other exception here, is caught and shown, and
        /// nothing is returned.
        /// </summary>
        public void loadShortVsgWaveform(ref IAgM938xEx vsg, string filePath, string fileName, double startTime, double timeToLoad, string arbReference)
        {
            // load a shorter piece of the waveform
            try
            {
                if (fileName.Contains(".wfm") || fileName.Contains(".SECUREWAVE"))
                {
                    throw new Exception("Can not load short version of Signal Studio Waveform");
                }
                else if (fileName.Contains(".WAVEFORM"))
                {
                    //Get header data, which is in binary format
                    string headerFileName = fileName.Replace(".WAVEFORM", ".HEADER");
                    System.IO.Stream headerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + headerFileName));
                    System.IO.BinaryReader headerData = new System.IO.BinaryReader(headerStream);

                    //skip leading header bytes
                    for (int i = 0; i < 50; i++)
                        headerData.ReadByte();
                    //double sampleRate; // 64-bit (double precession) floating point number
                    byte[] tmp = headerData.ReadBytes(8);
                    Array.Reverse(tmp);
                    arbSampleRate = BitConverter.ToDouble(tmp, 0);
                    //uint32 reserved_1_; // Reserved
                    for (int i = 0; i < 4; i++)
                        headerData.ReadByte();
                    //uint alcMarkerBit; // 32-bit unsigned integer; '1...n'
                    AgM938xMarkerEnum alcMarkerSetting;
                    switch (headerData.ReadByte())
                    {
                        case 1:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;

                    }
                    //uint rfMarkerBit; // 32-bit unsigned integer; '1...n'
                    headerData.ReadByte();
                    AgM938xMarkerEnum pulseMarkerSetting;
                    switch (headerData.ReadByte())
                    {
                        case 1:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;
                    }
                    //uint32 reserved_2; // Reserved
                    for (int i = 0; i < 8; i++)
                        headerData.ReadByte();
                    //double crestFactor; // 64-bit (double precession) floating point number
                    tmp = headerData.ReadBytes(8);
                    Array.Reverse(tmp);
                    arbRmsValue = -20.0 * Math.Log10(BitConverter.ToDouble(tmp, 0));

                    //scale factor in percent
                    tmp = headerData.ReadBytes(4);
                    Array.Reverse(tmp);
                    arbScale = BitConverter.ToSingle(tmp, 0) / 100;

                    headerData.Close();
                    headerStream.Close();

                    //beginning of waveform stuff
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath + fileName);
                    long n = fileInfo.Length / 2;     //length in values, two per sample
                    // The length check divides the sample count, half the values, by the rate.
                    double wfLength = (n / 2) / arbSampleRate;    //length in s

                    // For example, a 4,000,000-byte file holds 2,000,000 values and 1,000,000
                    // samples, which is 0.01 s at 1E8 samples/s. Any startTime plus timeToLoad
                    // above 0.01 s is refused.
                    if (wfLength < (timeToLoad + startTime)) //error checking regarding time
                    {
                        throw new Exception("Waveform shorter than requested time");
                    }
                    //timeToLoad and startTime are in s, we need n in samples
                    n = (int)(timeToLoad * arbSampleRate * 2);
                    // Both counts are in values, two per sample. At 1E8 samples/s, startTime 1E-3
                    // and timeToLoad 2E-3 give startPoint 200,000 and n 400,000, and the casts
                    // drop any fraction.
                    int startPoint = (int)(startTime * arbSampleRate * 2);
                    System.IO.FileStream iqStream = new System.IO.FileStream(filePath + fileName, System.IO.FileMode.Open);
                    System.IO.BinaryReader iqData = new System.IO.BinaryReader(iqStream);
                    double[] iq = new double[n];

                    // Skipping reads 2 bytes per value, so 200,000 values skip 400,000 bytes.
                    for (int i = 0; i < startPoint; i++) //skip unwanted data
                        iqData.ReadBytes(2);
                    for (int i = 0; i < n; i++)
                    {
                        byte[] sample = iqData.ReadBytes(2);
                        Array.Reverse(sample);
                        iq[i] = BitConverter.ToInt16(sample, 0) / 32768.0;
                    }
                    //done with IQ data
                    iqData.Close();
                    iqStream.Close();

                    //Get marker data, which is in int8 format
                    string markerFileName = fileName.Replace(".WAVEFORM", ".MARKERS");
                    System.IO.Stream markerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + markerFileName));
                    System.IO.BinaryReader markerData = new System.IO.BinaryReader(markerStream);
                    for (int i = 0; i < startPoint / 2; i++) //skip markers before the start, one per sample
                        markerData.ReadByte();
                    // The marker array covers the slice only: n/2 bytes, which is 200,000 in the
                    // example.
                    byte[] marker = new byte[n / 2];
                    for (int i = 0; i < n / 2; i++)
                    {
                        marker[i] = markerData.ReadByte();
                    }
                    markerData.Close();
                    markerStream.Close();

                    // The "Short" suffix gives the slice a name of its own, apart from the full
                    // waveform stored under arbReference.
                    vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference + "Short", 
                                    ref iq, ref marker, arbSampleRate, arbRmsValue, arbScale, alcMarkerSetting, pulseMarkerSetting);
                }
                else if (fileName.Contains(".bin"))
                {
                    //Get header data which is txt format
                    //Go to Testing /DownLoad ARB tab and get params from ReadMe file
                    string headerFileName = fileName.Replace(".bin", ".ReadMe");
                    System.IO.Stream headerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + headerFileName));
                    System.IO.TextReader headerData = new System.IO.StreamReader(headerStream);
                    string tmpStr = headerData.ReadLine();
                    arbSampleRate = Convert.ToDouble(tmpStr.Replace("Sample Rate (Hz):", "").TrimStart(" ".ToCharArray()));
                    tmpStr = headerData.ReadLine();
                    arbRmsValue = Convert.ToDouble(tmpStr.Replace("RMS (dB):", "").TrimStart(" ".ToCharArray()));
                    tmpStr = headerData.ReadLine();
                    AgM938xMarkerEnum pulseMarkerSetting;
                    switch (Convert.ToInt32(tmpStr.Replace("Pulse Marker:", "").TrimStart(" ".ToCharArray())))
                    {
                        case 1:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            pulseMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;
                    }
                    tmpStr = headerData.ReadLine();
                    AgM938xMarkerEnum alcMarkerSetting;
                    switch (Convert.ToInt32(tmpStr.Replace("ALC Hold Marker: ", "")))
                    {
                        case 1:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker1;
                            break;
                        case 2:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker2;
                            break;
                        case 3:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker3;
                            break;
                        case 4:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarker4;
                            break;
                        default:
                            alcMarkerSetting = AgM938xMarkerEnum.AgM938xMarkerNone;
                            break;
                    }

                    headerData.Close();
                    headerStream.Close();

                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath + fileName);
                    // Here each value is an 8-byte double, so n is the length divided by 8. The
                    // same values-versus-samples arithmetic as the .WAVEFORM branch follows.
                    long n = fileInfo.Length / 8;
                    double wfLength = (n / 2) / arbSampleRate;
                    if (wfLength < (timeToLoad + startTime)) //error checking regarding time
                    {
                        throw new Exception("Waveform shorter than requested time");
                    }
                    n = (int)(timeToLoad * arbSampleRate * 2);
                    int startPoint = (int)(startTime * arbSampleRate * 2);
                    System.IO.FileStream iqStream = new System.IO.FileStream(filePath + fileName, System.IO.FileMode.Open);
                    System.IO.BinaryReader iqData = new System.IO.BinaryReader(iqStream);
                    double[] iq = new double[n];

                    // Skips startPoint doubles, 8 bytes each.
                    for (int i = 0; i < startPoint; i++) //skip unwanted data
                        iqData.ReadDouble();
                    for (int i = 0; i < n; i++)
                    {
                        iq[i] = iqData.ReadDouble();
                    }
                    iqData.Close();
                    iqStream.Close();

                    //Get marker data, which is in int8 format
                    string markerFileName = fileName.Replace(".bin", ".MARKERS");
                    System.IO.Stream markerStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath + markerFileName));
                    System.IO.BinaryReader markerData = new System.IO.BinaryReader(markerStream);
                    for (int i = 0; i < startPoint / 2; i++) //skip markers before the start, one per sample
                        markerData.ReadByte();
                    byte[] marker = new byte[n / 2];
                    for (int i = 0; i < n / 2; i++)
                    {
                        marker[i] = markerData.ReadByte();
                    }
                    markerData.Close();
                    markerStream.Close();

                    //Previous binary header dropped in favor of text based
                    vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference + "Short", 
                                    ref iq, ref marker, arbSampleRate, arbRmsValue, arbScale, pulseMarkerSetting, alcMarkerSetting);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
        /// <summary>
        /// Opens one vsgMonitor window per channel, each given that channel's driver object. The
        /// button is enabled only after Init succeeds.
        /// </summary>
        private void monitorButton_Click(object sender, EventArgs e)
        {
            new vsgMonitor(M9381chan1).Show();
            new vsgMonitor(M9381chan2).Show();
        }

        private void scaleOffsetBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Bound to the reference box's TextChanged and empty, so edits take effect only when Init
        /// reads the box.
        /// </summary>
        private void M9300ResourceStringBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the group box's Enter and every waveform radio's CheckedChanged, so it can run
        /// more than once for one switch. Each run maps the radio checked at that moment to an arb
        /// name, sets channel 2's frequency to suit it, pushes settings if connected and replays.
        /// If no radio is checked, the previous name is kept.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
            // Channel 2's frequency is editable only for the 80+80 and user waveforms, which
            // re-enable it below.
            Freq2MHzControl.Enabled = false;

            if (wf1RadioButton.Checked)
                mWaveformHandle = "WF1";
            else if (wf2RadioButton.Checked) 
                mWaveformHandle = "WF2";
            else if (wf3RadioButton.Checked) 
                mWaveformHandle = "WF3";
            else if (wf4RadioButton.Checked) 
                mWaveformHandle = "WF4";
            else if (wf5RadioButton.Checked) 
                mWaveformHandle = "WF5";
            else if (wf6RadioButton.Checked) 
                mWaveformHandle = "WF6";
            else if (wf7RadioButton.Checked) 
                mWaveformHandle = "WF7";
            else if (wf8RadioButton.Checked) 
                mWaveformHandle = "WF8";
            else if (wf9RadioButton.Checked)
            {
                Freq2MHzControl.Enabled = true;
                mWaveformHandle = "WF9";
            }
            else if (wf10RadioButton.Checked)
            {
                Freq2MHzControl.Enabled = true;
                mWaveformHandle = "user";
            }

            if ((mWaveformHandle != "user") && (mWaveformHandle != "WF9"))
            {
                // Every other waveform uses one frequency on both channels.
                Freq2MHzControl.Value = FreqMHzControl.Value;
                if (mInitComplete) readGuiControls();
            }

            if (mWaveformHandle == "WF9")
            {
                // 80+80 puts channel 2 300 MHz above channel 1, so 5200 MHz gives 5500 MHz. The
                // user can change it afterwards while WF9 stays selected.
                Freq2MHzControl.Value = FreqMHzControl.Value + 300;
                if (mInitComplete) readGuiControls();
            }

            // Before Init and after Close the choice is only kept; Init plays it.
            if (mInitComplete && ModEnableControl.Checked) playWaveform();

        }

        /// <summary>
        /// Bound to the channel 2 file box's TextChanged and empty. That box is disabled, so only
        /// code changes its text.
        /// </summary>
        private void wfFileChan1Box_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
