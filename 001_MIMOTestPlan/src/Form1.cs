/*
 * Runs a panel for up to four signal generators plus a reference module and one or two chassis.
 * Init copies the resource strings, initHardware opens and routes the drivers, readGuiControls
 * pushes the GUI settings, and loadWaveforms uploads stock waveforms under the handles WF1 to WF9;
 * only then is mInitComplete set. Later control changes go through M9381_ValueChanged or
 * groupBox1_Enter, which stop playback and rewrite frequency, level and output state. Playback
 * starts from the play button or after a user-waveform load. Every step shares the M9381 slots,
 * numChannels and mWaveformHandle, and closePxiHardware releases the drivers and clears
 * mInitComplete.
 */
using System;
using Ivi.Visa.Interop;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace MIMOTestPlan
{
    partial class Form1 : System.Windows.Forms.Form
    {
        //VSA support
        public ResourceManager rm;
        public FormattedIO488 vsaInst;
        public IVisaSession vsaSession;
        bool vsaIsCreated = false;


        /// <summary>
        /// Holds one generator driver per channel. initHardware fills only slots 0 to
        /// numChannels-1, and closePxiHardware sets each closed slot back to null. For that reason
        /// every loop over generators is bounded by numChannels, never by the array length of four.
        /// </summary>
        public Agilent.AgM938x.Interop.IAgM938xEx[] M9381 = new Agilent.AgM938x.Interop.IAgM938xEx[4] ;
        /// <summary>
        /// Reference-module driver. initHardware routes its programmable output trigger 2, and
        /// playWaveform fires that trigger once all channels have been started.
        /// </summary>
        public Agilent.AgM9300.Interop.IAgM9300Ex M9300;
        public Agilent.AgM9018.Interop.IAgM9018 M9018;
        /// <summary>
        /// Second chassis driver. initHardware creates, opens and routes it only when
        /// mVSAChassisEnabled is true; otherwise it stays null, and closePxiHardware skips it.
        /// </summary>
        public Agilent.AgM9018.Interop.IAgM9018 M9018vsa;

        /// <summary>
        /// Active channel count, from 1 to 4. numChannelsChanged copies it from numChannelsControl,
        /// whose range is 1 to 4. It indexes M9381 and M9381resource, so it must not exceed four.
        /// Init locks the control and Close unlocks it, so the count cannot change while drivers
        /// are open.
        /// </summary>
        public int numChannels = 2;
        /// <summary>
        /// Default resource names that the constructor shows in the VSG boxes. Init overwrites each
        /// entry with the box text before initHardware opens channel i with entry i.
        /// </summary>
        public string[] M9381resource = new string[4] {"M9381Chan1", "M9381Chan2", "M9381Chan3", "M9381Chan4"};
        public string M9300resource = "M9300";

        public string M9018resource = "M9018";
        public string M9018vsaResource = "M9018_VSA";

        /// <summary>
        /// Read from the Simulated Hardware box at Init and written into the Simulate= part of
        /// every driver option string in initHardware.
        /// </summary>
        public bool simulateHardware;

        /// <summary>
        /// Folder that holds the WF1 and WF2 files. Init resets it to this same value each time, so
        /// it ends with a separator and loadVsgWaveform can append a file name directly.
        /// </summary>
        public string examplesDirectory = @"C:\Program Files (x86)\Agilent\M938x\Example Waveforms\"; //default location
        /// <summary>
        /// Ends with a separator, so loadWaveforms can append the channel-count subfolder names
        /// (Single, Dual, Three, Four Channel) for WF3 to WF9 directly.
        /// </summary>
        public string applicationDirectory = Application.StartupPath + @"\"; //default location

        /// <summary>
        /// Scale passed to every raw-file upload. A .WAVEFORM header overwrites it with its stored
        /// float divided by 100. The .bin paths never set it, so they reuse the last .WAVEFORM
        /// value, or 0.5 if none has been loaded.
        /// </summary>
        public double arbScale = 0.5;   //internal
        /// <summary>
        /// Sample rate of the most recently parsed .WAVEFORM or .bin file. Each load overwrites it
        /// before the upload, and loadShortVsgWaveform reads it to turn seconds into sample counts.
        /// </summary>
        public double arbSampleRate;
        /// <summary>
        /// RMS figure in dB for the most recent raw-file load. A .WAVEFORM header stores a linear
        /// value that is converted, while a .ReadMe line already holds dB.
        /// </summary>
        public double arbRmsValue;
        public Agilent.AgM938x.Interop.AgM938xMarkerEnum rfMarker;
        public Agilent.AgM938x.Interop.AgM938xMarkerEnum alcMarker;
        /// <summary>
        /// True only between a successful Init and the next closePxiHardware. M9381_ValueChanged
        /// and the play button check it before touching the generators.
        /// </summary>
        public bool mInitComplete = false;

        /// <summary>
        /// Last channel-1 level that readGuiControls applied. It starts at -2, the initial value of
        /// Amp_dBmControl, so the first delta is zero unless the user has already moved the
        /// control.
        /// </summary>
        public double mAmplitude = -2;  //internal
        public double scaleFactorOffset = 1; //internal 

        public double rfLevelOffset;

        public double[] spectrumData = new double[53];
        /// <summary>
        /// Mirrors the VSA chassis check box. vsaEnableChanged sets it on a click and initHardware
        /// sets it again from the box. It decides whether M9018vsa is opened and routed, and
        /// whether its resource box is enabled.
        /// </summary>
        public bool mVSAChassisEnabled = true;

        /// <summary>
        /// Name of the arb that play commands use on every channel: WF1 to WF9 for the stock
        /// waveforms and "user" for loaded files. groupBox1_Enter sets it. Only "user" and "WF9"
        /// free channels 2 to 4 from channel 1's frequency.
        /// </summary>
        public string mWaveformHandle = "WF1";

        private Stopwatch sw1 = new Stopwatch();


        /// <summary>
        /// Changes only controls, never hardware: visibility, labels and enabled state follow
        /// numChannels, mVSAChassisEnabled and the amplitude-tracking box. It is called from the
        /// constructor, numChannelsChanged, vsaEnableChanged and every M9381_ValueChanged, so it
        /// must stay cheap and free of side effects on the instruments.
        /// </summary>
        private void setupForNumChannels()
        {
            // The VSA chassis is offered only for three or four channels. With one or two it is
            // cleared here. Because vsaEnableChanged listens to Click rather than CheckedChanged,
            // clearing the box does not change mVSAChassisEnabled; initHardware reads the box
            // itself, so with two channels the VSA chassis is not opened.
            if (numChannels > 2)
            {
                vsaChassisEnableCheckBox.Enabled = true;
                vsaChassisEnableCheckBox.Checked = mVSAChassisEnabled;
            }
            else
            {
                vsaChassisEnableCheckBox.Enabled = false;
                vsaChassisEnableCheckBox.Checked = false;
            }

            // The resource box follows the field, not the check box, so the two can disagree after
            // the box was cleared above. For example, with two channels the box is unchecked but
            // the string stays editable while the field is still true.
            if (mVSAChassisEnabled)
            {
                chassisVSAResourceStringBox.Enabled = true;
            }
            else
            {
                chassisVSAResourceStringBox.Enabled = false;
            }

            // WF1 to WF4 are single-stream files that loadWaveforms uploads to every channel, so
            // their labels do not depend on the count.
            wf1RadioButton.Text = "802.11ac 1-stream 80 MHz BW 256 QAM";
            wf2RadioButton.Text = "802.11ac 1-stream 160 MHz BW 64 QAM";
            wf3RadioButton.Text = "802.11ac 1-stream MCS9 40 MHz BW";
            wf4RadioButton.Text = "802.11n MCS7 20 MHz BW";

            // Buttons 5 to 8 are shown for any count above one; only the one-channel branch below
            // hides them again.
            if (numChannels > 1)
            {
                wf5RadioButton.Visible = true;
                wf6RadioButton.Visible = true;
                wf7RadioButton.Visible = true;
                wf8RadioButton.Visible = true;
            }

            // Each label matches the stream count of the files loadWaveforms uploads under WF5 to
            // WF8 for that channel count. For example, with three channels WF5 is the three-stream
            // 80 MHz set.
            if (numChannels == 3)
            {
                wf5RadioButton.Text = "802.11ac MCS9 3-stream 80 MHz BW";
                wf6RadioButton.Text = "802.11ac MCS8 3-stream 160 MHz BW";
                wf7RadioButton.Text = "802.11n MCS23 40 MHz BW";
                wf8RadioButton.Text = "802.11n MCS23 20 MHz BW";

            }
            else if (numChannels == 4)
            {
                wf5RadioButton.Text = "802.11ac MCS9 4-stream 80 MHz BW";
                wf6RadioButton.Text = "802.11ac MCS9 4-stream 160 MHz BW";
                wf7RadioButton.Text = "802.11n MCS31 40 MHz BW";
                wf8RadioButton.Text = "802.11n MCS31 20 MHz BW";
            }
            else if (numChannels == 2)
            {
                wf5RadioButton.Text = "802.11ac MCS9 2-stream 80 MHz BW";
                wf6RadioButton.Text = "802.11ac MCS9 2-stream 160 MHz BW";
                wf7RadioButton.Text = "802.11n MCS15 40 MHz BW";
                wf8RadioButton.Text = "802.11n MCS15 20 MHz BW";
            }
            else if (numChannels == 1)
            {
                // With one channel loadWaveforms uploads nothing under WF5 to WF8, so these
                // buttons are hidden to keep them from naming an arb that does not exist.
                wf5RadioButton.Visible = false;
                wf6RadioButton.Visible = false;
                wf7RadioButton.Visible = false;
                wf8RadioButton.Visible = false;
            }

            // WF9 needs at least two channels, because loadWaveforms uploads its two halves to
            // channels 0 and 1.
            if (numChannels > 1)
            {
                wf9RadioButton.Visible = true;
                wf9RadioButton.Text = "802.11ac MCS9 80+80";
            }
            else
                wf9RadioButton.Visible = false;

            // This button stays disabled from the designer until loadWaveformButton_Click finishes
            // a full upload under "user".
            wf10RadioButton.Text = "User Waveform";

            //setup for number of channels
            if (numChannels > 1)
                vsg2ResourceStringBox.Enabled = true;
            else
                vsg2ResourceStringBox.Enabled = false;

            // Channel N's resource box is editable only when N is within the count, because
            // initHardware opens only those channels.
            if (numChannels > 2)
                vsg3ResourceStringBox.Enabled = true;
            else
                vsg3ResourceStringBox.Enabled = false;

            if (numChannels > 3)
                vsg4ResourceStringBox.Enabled = true;
            else
                vsg4ResourceStringBox.Enabled = false;

            // With tracking on, readGuiControls moves channels 2 to 4 by the same step as channel
            // 1, so their boxes are locked. With tracking off, each active channel's box is
            // editable. Example: three channels and tracking off enables Ch2 and Ch3 and leaves
            // Ch4 disabled.
            if (trackAmplitudeChangesCheckBox.Checked == false)
            {
                if (numChannels > 1)
                    AmpCh2_dBmControl.Enabled = true;
                else
                    AmpCh2_dBmControl.Enabled = false;

                if (numChannels > 2)
                    AmpCh3_dBmControl.Enabled = true;
                else
                    AmpCh3_dBmControl.Enabled = false;

                if (numChannels > 3)
                    AmpCh4_dBmControl.Enabled = true;
                else
                    AmpCh4_dBmControl.Enabled = false;
            }
            else
            {
                AmpCh2_dBmControl.Enabled = false;
                AmpCh3_dBmControl.Enabled = false;
                AmpCh4_dBmControl.Enabled = false;
            }
        }


        /// <summary>
        /// Bound to the Measure button, which the designer hides. It only changes the cursor and
        /// status text and sends nothing to any instrument.
        /// </summary>
        private void measureButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            testStatusLabel.Text = "Measuring";

            testStatusLabel.Text = "Measurement Complete";
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs the start-up order: lock the channel count, copy the resource strings and
        /// simulation flag, open the hardware, apply the GUI settings, load the waveforms, then
        /// unlock the controls that need hardware. Any step in the try that throws leaves the form
        /// as Close leaves it.
        /// </summary>
        private void initButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Locked first so numChannels cannot change between opening the drivers and using
            // them. closeButton_Click unlocks it only after the drivers are closed.
            numChannelsControl.Enabled = false;

            // setup GUI based on controls
            M9381resource[0] = vsg1ResourceStringBox.Text;
            M9381resource[1] = vsg2ResourceStringBox.Text;
            M9381resource[2] = vsg3ResourceStringBox.Text;
            M9381resource[3] = vsg4ResourceStringBox.Text;
            M9300resource = referenceResourceStringBox.Text;
            M9018resource = chassisResourceStringBox.Text;
            // Copied even when the VSA chassis is off; initHardware uses it only when the VSA
            // check box is checked.
            M9018vsaResource = chassisVSAResourceStringBox.Text;

            // load simulation state
            simulateHardware = simulateBox.Checked;

            // setup directories
            examplesDirectory = @"C:\Program Files (x86)\Agilent\M938x\Example Waveforms\";
            // Both folders are reset on every Init, so the stock waveform paths do not depend on
            // any earlier state.
            applicationDirectory = Application.StartupPath + @"\";

            // Connect and configure the VSG
            testStatusLabel.Text = "Initializing Hardware";
            // loadVsgWaveform catches its own errors and shows a message, so a missing waveform
            // file does not stop Init. A fault in initHardware or readGuiControls lands in this
            // catch, which shows it and puts the window back as Close does, so the UI below is
            // unlocked only when the hardware is up.
            try
            {
                // Creates new driver objects in slots 0 to numChannels-1 and opens them. It must
                // come first because the next two calls write to those slots.
                this.initHardware();
                // Pushes frequency, level, pulse mode, RF and modulation state to each opened
                // generator. Its opening stopPlayback needs the drivers that initHardware just
                // opened.
                readGuiControls();
                loadWaveforms(); //must be at the end
                // Set even when a waveform load failed silently, because those failures never
                // reach this catch; play requests and the settings handlers rely on this flag.
                mInitComplete = true;
            }
            catch (System.Exception myE)
            {
                System.Windows.Forms.MessageBox.Show(myE.Message);
                closeButton_Click(sender, e);
                return;
            }



            // Reached only when all three steps returned without throwing; the catch above returns
            // early.
            testStatusLabel.Text = "Initialized";
            closeButton.Enabled = true;
            initButton.Enabled = false;
            simulateBox.Enabled = false;
            // The VSA choice has already decided whether M9018vsa was opened, so it is frozen
            // until Close.
            vsaChassisEnableCheckBox.Enabled = false;
            loadWaveformButton.Enabled = true;


            FreqMHzControl.Enabled = true;
            // Channels 2 to 4 get their own frequency box only for the user waveform or WF9; for
            // the other handles readGuiControls copies channel 1's frequency into them. With the
            // default WF1, only the channel-1 box is enabled here.
            if ((mWaveformHandle == "user") || (mWaveformHandle == "WF9"))
            {
                if (numChannels > 1)
                    Freq2MHzControl.Enabled = true;
            }
            if ((mWaveformHandle == "user") || (mWaveformHandle == "WF9"))
            {
                if (numChannels > 2)
                    Freq3MHzControl.Enabled = true;
            }
            if ((mWaveformHandle == "user") || (mWaveformHandle == "WF9"))
            {
                if (numChannels > 3)
                    Freq4MHzControl.Enabled = true;
            }


            // Only channel 1's amplitude is enabled here; setupForNumChannels decides the
            // per-channel amplitude boxes on its next run.
            Amp_dBmControl.Enabled = true;
            // The waveform group is enabled last because its handler stops playback and rewrites
            // generator settings, which needs open drivers.
            groupBox1.Enabled = true;
            testStatusLabel.Text = "Initialization Complete";

            Cursor.Current = Cursors.Default;
        }




        /// <summary>
        /// Also called from the Init failure path, so it must cope with partly opened hardware.
        /// closePxiHardware skips null and unopened drivers. The rest puts every control back in
        /// its pre-Init state.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            testStatusLabel.Text = "Closing Hardware";
            // closePxiHardware clears mInitComplete, so value changes made after this point no
            // longer reach the hardware.
            closePxiHardware();

            groupBox1.Enabled = false;


            testStatusLabel.Text = "Press Init to Start";
            closeButton.Enabled = false;
            initButton.Enabled = true;
            simulateBox.Enabled = true;
            loadWaveformButton.Enabled = false;
            FreqMHzControl.Enabled = false;
            Freq2MHzControl.Enabled = false;
            Freq3MHzControl.Enabled = false;
            Freq4MHzControl.Enabled = false;
            Amp_dBmControl.Enabled = false;

            AmpCh2_dBmControl.Enabled = false;
            AmpCh3_dBmControl.Enabled = false;
            AmpCh4_dBmControl.Enabled = false;
            // Unlocked only after the drivers are closed, so the next Init opens a driver set that
            // matches the new count.
            numChannelsControl.Enabled = true;
            vsaChassisEnableCheckBox.Enabled = true;

        }

        /// <summary>
        /// Releases the drivers when the window closes. If Init never ran, every slot is null and
        /// nothing is closed.
        /// </summary>
        private void Form1_Close(object sender, FormClosingEventArgs e)
        {
            this.closePxiHardware();
        }

        /// <summary>
        /// Shared handler for all RF tuning controls and their check boxes. It always refreshes the
        /// channel-dependent layout first, so toggling amplitude tracking updates the amplitude
        /// boxes even before Init.
        /// </summary>
        private void M9381_ValueChanged(object sender, EventArgs e)
        {

            // Designer setup, the constructor and the check boxes can raise this before Init or
            // after Close, when the driver slots are null, so the hardware is written only once
            // Init has completed.
            this.setupForNumChannels();

            if (mInitComplete)
                this.readGuiControls();
        }

        /// <summary>
        /// Stops playback, ties channel frequencies and amplitudes to channel 1 where the mode asks
        /// for it, then writes pulse mode, frequency, level, RF and modulation state to each active
        /// generator and applies them. Playback is not restarted; the play button or a
        /// user-waveform load starts it again.
        /// </summary>
        private void readGuiControls()
        {
            // Leave previous waveform in case RF is turned on again

            stopPlayback();

            //modulation configuration

            //if generic loaded waveform, let the user manage multiple frequencies
            //if standard W-LAN waveform, tie FreqChan2 to Freq
            if (mWaveformHandle != "user")
                if (mWaveformHandle != "WF9")
                {
                    // For the stock single-frequency waveforms, channels 2 to 4 copy channel 1.
                    // For example, 5200.000 MHz on channel 1 sets every active box to 5200.000. A
                    // box whose value changes raises ValueChanged, which re-enters this method;
                    // the nested call finds the boxes already equal.
                    if (numChannels > 1)
                        Freq2MHzControl.Value = FreqMHzControl.Value;

                    if (numChannels > 2)
                        Freq3MHzControl.Value = FreqMHzControl.Value;

                    if (numChannels > 3)
                        Freq4MHzControl.Value = FreqMHzControl.Value;
                }

            //track amplitude
            double deltaAmplitude = (double)Amp_dBmControl.Value - mAmplitude;
            // mAmplitude is updated right after the delta and before the per-channel boxes change,
            // because those changes re-enter this method through ValueChanged. The nested calls
            // then compute a delta of zero, so the step is applied once.
            mAmplitude = (double)Amp_dBmControl.Value;
            if (trackAmplitudeChangesCheckBox.Checked == true)
            {
                // Each channel keeps its offset from channel 1. Example: channel 1 goes from -2 to
                // 0 dBm, so the delta is 2 and Ch2 moves from -2 to 0. A result outside a box's
                // -130 to 19 range makes the Value setter throw ArgumentOutOfRangeException to the
                // caller.
                if (numChannels > 1)
                    AmpCh2_dBmControl.Value = AmpCh2_dBmControl.Value + (decimal)deltaAmplitude;

                if (numChannels > 2)
                    AmpCh3_dBmControl.Value = AmpCh3_dBmControl.Value + (decimal)deltaAmplitude;

                if (numChannels > 3)
                    AmpCh4_dBmControl.Value = AmpCh4_dBmControl.Value + (decimal)deltaAmplitude;
            }

            //pulse blanking
            Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum pulsemode = Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeContinuous;
            // With blanking checked the outputs follow the waveform marker; otherwise they stay in
            // continuous mode. initHardware applies the same rule when the drivers are opened.
            if (pulseBlankingEnableCheckBox.Checked == true)
                pulsemode = Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeFollowMarker;
            // Only slots below numChannels hold opened drivers, so this loop and the next one stop
            // at the active count.
            for (int i = 0; i < numChannels; i++)

                M9381[i].RF.OutputPulseMode = pulsemode;

            //relecte gui in instrument settings
            for (int i = 0; i < numChannels; i++)
            {
                // The switch covers every index from 0 to 3, so this starting value is always
                // replaced. MHz is converted to Hz: 5200.000 becomes 5.2e9.
                double freq = 1000000000.0;

                switch (i)
                {
                    case 0:
                        freq = (double)FreqMHzControl.Value * 1000000.0;
                        break;
                    case 1:
                        freq = (double)Freq2MHzControl.Value * 1000000.0;
                        break;
                    case 2:
                        freq = (double)Freq3MHzControl.Value * 1000000.0;
                        break;
                    case 3:
                        freq = (double)Freq4MHzControl.Value * 1000000.0;
                        break;
                }
                M9381[i].RF.Frequency = freq;

                // Each channel's level is taken in dBm straight from its box. As with frequency,
                // every index from 0 to 3 has a case, so -99 is always replaced.
                double level = -99;

                switch (i)
                {
                    case 0:
                        level = (double)Amp_dBmControl.Value;
                        break;
                    case 1:
                        level = (double)AmpCh2_dBmControl.Value;
                        break;
                    case 2:
                        level = (double)AmpCh3_dBmControl.Value;
                        break;
                    case 3:
                        level = (double)AmpCh4_dBmControl.Value;
                        break;
                }
                M9381[i].RF.Level = level;
                M9381[i].RF.OutputEnabled = RfEnableControl.Checked;
                M9381[i].Modulation.Enabled = ModEnableControl.Checked;
                // Apply is issued per channel after all of that channel's properties are set, so
                // each generator receives one complete set of values.
                M9381[i].Apply();
            }
        }

        /// <summary>
        /// Uploads the stock waveform set. WF1 to WF4 use the same file on every channel; WF5 to
        /// WF8 use one stream file per channel from the folder for the current count; WF9 is loaded
        /// when there are two or more channels. The bool from loadVsgWaveform is ignored, so a
        /// missing file shows its message and loading continues.
        /// </summary>
        private void loadWaveforms()
        {
            // Load the waveforms
            for (int ch = 0; ch < numChannels; ch++)
            {
                // WF1 and WF2 come from the examples folder; WF3 and WF4 come from the
                // single-channel subfolder under the application folder.
                this.loadVsgWaveform(ref M9381[ch], examplesDirectory, "WLAN_11ac_256QAM_80MHz.wfm", "WF1");
                this.loadVsgWaveform(ref M9381[ch], examplesDirectory, "WLAN_11ac_64QAM_160MHz.wfm", "WF2");

                this.loadVsgWaveform(ref M9381[ch], applicationDirectory + @"Single Channel\", "80211acMCS9_40MHz.wfm", "WF3");
                this.loadVsgWaveform(ref M9381[ch], applicationDirectory + @"Single Channel\", "80211nMCS7_20MHz.wfm", "WF4");
            }

            // No case covers one channel, so WF5 to WF8 stay unloaded then, which matches the
            // buttons that setupForNumChannels hides.
            switch (numChannels)
            {
                // Each channel gets the stream file whose index suffix matches it, all under one
                // handle, so a single play of "WF5" on every channel plays a matching stream set.
                case 4:
                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_80MHzBW0.wfm", "WF5"); //80 MHz 4ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_80MHzBW1.wfm", "WF5"); //80 MHz 4ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_80MHzBW2.wfm", "WF5"); //80 MHz 4ss 2
                    this.loadVsgWaveform(ref M9381[3], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_80MHzBW3.wfm", "WF5"); //80 MHz 4ss 3

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_160MHzBW0.wfm", "WF6");  //160 MHz 4ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_160MHzBW1.wfm", "WF6");  //160 MHz 4ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_160MHzBW2.wfm", "WF6");  //160 MHz 4ss 2
                    this.loadVsgWaveform(ref M9381[3], applicationDirectory + @"Four Channel\", "80211ac_MCS9_4SS_160MHzBW3.wfm", "WF6");  //160 MHz 4ss 3

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Four Channel\", "80211n_MCS31_40MHzBW0.wfm", "WF7"); // 4x40 MHz 4ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Four Channel\", "80211n_MCS31_40MHzBW1.wfm", "WF7"); // 4x40 MHz 4ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Four Channel\", "80211n_MCS31_40MHzBW2.wfm", "WF7"); // 4x40 MHz 4ss 2
                    this.loadVsgWaveform(ref M9381[3], applicationDirectory + @"Four Channel\", "80211n_MCS31_40MHzBW3.wfm", "WF7"); // 4x40 MHz 4ss 3

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Four Channel\", "80211n_MCS31_20MHzBW0.wfm", "WF8"); // 4x20 MHz 4ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Four Channel\", "80211n_MCS31_20MHzBW1.wfm", "WF8"); // 4x20 MHz 4ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Four Channel\", "80211n_MCS31_20MHzBW2.wfm", "WF8"); // 4x20 MHz 4ss 2
                    this.loadVsgWaveform(ref M9381[3], applicationDirectory + @"Four Channel\", "80211n_MCS31_20MHzBW3.wfm", "WF8"); // 4x20 MHz 4ss 3
                    break;

                case 3:
                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Three Channel\", "80211ac_MCS9_3SS_80MHzBW0.wfm", "WF5"); //80 MHz 3ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Three Channel\", "80211ac_MCS9_3SS_80MHzBW1.wfm", "WF5"); //80 MHz 3ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Three Channel\", "80211ac_MCS9_3SS_80MHzBW2.wfm", "WF5"); //80 MHz 3ss 2

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Three Channel\", "80211ac_MCS8_3SS_160MHzBW0.wfm", "WF6"); //160 MHz 3ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Three Channel\", "80211ac_MCS8_3SS_160MHzBW1.wfm", "WF6"); //160 MHz 3ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Three Channel\", "80211ac_MCS8_3SS_160MHzBW2.wfm", "WF6"); //160 MHz 3ss 2

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Three Channel\", "80211n_MCS23_40MHzBW0.wfm", "WF7"); //40 MHz 3ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Three Channel\", "80211n_MCS23_40MHzBW1.wfm", "WF7"); //40 MHz 3ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Three Channel\", "80211n_MCS23_40MHzBW2.wfm", "WF7"); //40 MHz 3ss 2

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Three Channel\", "80211n_MCS23_20MHzBW0.wfm", "WF8"); // 20 MHz 3ss 0
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Three Channel\", "80211n_MCS23_20MHzBW1.wfm", "WF8"); // 20 MHz 3ss 1
                    this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Three Channel\", "80211n_MCS23_20MHzBW2.wfm", "WF8"); // 20 MHz 3ss 2
                    break;

                case 2:
                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_2SS_80MHzBW0.wfm", "WF5");
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_2SS_80MHzBW1.wfm", "WF5");

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_2SS_160MHzBW0.wfm", "WF6");
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_2SS_160MHzBW1.wfm", "WF6");

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Dual Channel\", "80211n_MCS15_40MHzBW0.wfm", "WF7");
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Dual Channel\", "80211n_MCS15_40MHzBW1.wfm", "WF7");

                    this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Dual Channel\", "80211n_MCS15_20MHzBW0.wfm", "WF8");
                    this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Dual Channel\", "80211n_MCS15_20MHzBW1.wfm", "WF8");
                    break;
            }

            if (numChannels > 1)
            {
                // Channel 0 gets one 80+80 file and channel 1 the other. Channels 2 and 3 below
                // reuse channel 1's file under the same WF9 handle.
                this.loadVsgWaveform(ref M9381[0], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_80plus800_0.wfm", "WF9");
                this.loadVsgWaveform(ref M9381[1], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_80plus801_0.wfm", "WF9");
            }

            if (numChannels > 2)
                this.loadVsgWaveform(ref M9381[2], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_80plus801_0.wfm", "WF9");

            if (numChannels > 3)
                this.loadVsgWaveform(ref M9381[3], applicationDirectory + @"Dual Channel\", "80211ac_MCS9_80plus801_0.wfm", "WF9");
        }

        /// <summary>
        /// Asks for one file per active channel and stops every channel's modulation. It then
        /// replaces each channel's "user" arb, plays if modulation is enabled, and enables the User
        /// Waveform button. File or driver errors show a message and leave that button as it was.
        /// </summary>
        private void loadWaveformButton_Click(object sender, EventArgs e)
        {
            //Load user waveforms
            openFileDialog1.Filter = "Signal Studio files (*.wfm)|*.wfm|WAVEFORM files (*.WAVEFORM)|*.WAVEFORM|All files (*.*)|*.*";
            // Cleared so the first dialog opens with no file preselected; the dialogs for later
            // channels start from the previous choice.
            openFileDialog1.FileName = "";
            openFileDialog1.Title = "Select waveform for Channel 1";
            // A cancel on any prompt loads nothing, so no channel is left with another's file.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            wfFileChan1Box.Text = openFileDialog1.FileName;

            if (numChannels > 1)
            {
                openFileDialog1.Title = "Select waveform for Channel 2";
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                wfFileChan2Box.Text = openFileDialog1.FileName;
            }

            if (numChannels > 2)
            {
                openFileDialog1.Title = "Select waveform for Channel 3";
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                wfFileChan3Box.Text = openFileDialog1.FileName;
            }


            if (numChannels > 3)
            {
                openFileDialog1.Title = "Select waveform for Channel 4";
                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                    return;
                wfFileChan4Box.Text = openFileDialog1.FileName;
            }

            try
            {
                // FileInfo objects exist only for active channels. The switch below reaches fi2 to
                // fi4 only when i is below numChannels, so the nulls are never read.
                FileInfo fi1 = new FileInfo(wfFileChan1Box.Text);
                FileInfo fi2 = null;
                if (numChannels > 1)
                    fi2 = new FileInfo(wfFileChan2Box.Text);

                FileInfo fi3 = null;
                if (numChannels > 2)
                    fi3 = new FileInfo(wfFileChan3Box.Text);


                FileInfo fi4 = null;
                if (numChannels > 3)
                    fi4 = new FileInfo(wfFileChan4Box.Text);

                //stop waveforms
                for (int i = 0; i < numChannels; i++)
                    M9381[i].Modulation.Stop();

                //load waveforms on instrument
                for (int i = 0; i < numChannels; i++)
                {
                    // Filled from the FileInfo for channel i. loadVsgWaveform gets the folder with
                    // a separator appended, because it joins path and name by plain concatenation.
                    String directory = "";
                    String name = "";

                    switch (i)
                    {
                        case 0:
                            directory = fi1.DirectoryName;
                            name = fi1.Name;
                            break;

                        case 1:
                            directory = fi2.DirectoryName;
                            name = fi2.Name;
                            break;

                        case 2:
                            directory = fi3.DirectoryName;
                            name = fi3.Name;
                            break;

                        case 3:
                            directory = fi4.DirectoryName;
                            name = fi4.Name;
                            break;

                    }
                    // The old "user" arb on this channel is removed first so the new upload can
                    // take the name. Channels after a failed upload keep their old "user" arb,
                    // because their removal has not run yet.
                    M9381[i].Modulation.IQ.RemoveArb("user");
                    // loadVsgWaveform has already shown its own message, so this return adds none.
                    // Channels before the failing one now hold their new file, and the status text
                    // and the User Waveform button are not updated.
                    if (!loadVsgWaveform(ref M9381[i], directory + @"\", name, "user"))
                        return;
                }

                // playWaveform plays whatever mWaveformHandle names. The new files are heard only
                // if the User Waveform button was already selected; otherwise the current stock
                // waveform restarts.
                if (ModEnableControl.Checked)
                {
                    playWaveform();
                }

                testStatusLabel.Text = "Waveform Loaded chan 1: " + fi1.Name;
                if (numChannels > 1)
                    testStatusLabel.Text += " chan 2: " + fi2.Name;

                if (numChannels > 2)
                    testStatusLabel.Text += " chan 3: " + fi3.Name;

                if (numChannels > 3)
                    testStatusLabel.Text += " chan 4: " + fi4.Name;

                // Enabled only after every channel's upload succeeded, so selecting it always
                // finds a "user" arb on each active channel.
                wf10RadioButton.Enabled = true;

            }
            catch (System.Exception myE)
            {
                // Catches errors from FileInfo and from the driver's stop and remove calls; they
                // end the load at that point.
                System.Windows.Forms.MessageBox.Show(myE.Message);
            }
        }

        /// <summary>
        /// Stops modulation on each active channel. Errors are shown rather than thrown, so
        /// readGuiControls and playWaveform go on after a failed stop.
        /// </summary>
        private void stopPlayback()
        {
            try
            {
                for (int i = 0; i < numChannels; i++)
                {
                    M9381[i].Modulation.Stop();
                }
            }
            catch (System.Exception myE)
            {
                System.Windows.Forms.MessageBox.Show(myE.Message);
            }
        }

        /// <summary>
        /// Restarts playback of mWaveformHandle on every channel, either continuously or as a
        /// two-step sequence, and then fires the reference trigger once. Driver errors show a
        /// message and end the attempt, so some channels may already be playing.
        /// </summary>
        private void playWaveform()
        {
            try
            {
                stopPlayback();

                // Leaves 100 ms between stopping and starting playback.
                Thread.Sleep(100);

                // In continuous mode each channel plays the same handle with an immediate start,
                // one channel after another.
                if (continuousRadioButton.Checked)
                {
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.PlayArb(mWaveformHandle, Agilent.AgM938x.Interop.AgM938xStartEventEnum.AgM938xStartImmediate);
                    Thread.Sleep(100);
                }
                else
                {
                    //Sequence on M9381
                    double[] zeros = { 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                    // Filled by ArbInformation for each channel in turn. Each channel's "zeros"
                    // upload uses the figures just read for that channel.
                    double stepLengthSamples = 0;
                    double sampleRate = 0;
                    double peakToRmsDb = 0;
                    Agilent.AgM938x.Interop.AgM938xMarkerEnum pulseMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                    Agilent.AgM938x.Interop.AgM938xMarkerEnum holdMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;

                    // The old sequence and the old "zeros" arb are removed first so both names can
                    // be created again.
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.Remove("Seq");

                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.IQ.RemoveArb("zeros");

                    for (int i = 0; i < numChannels; i++)
                    {
                        // Reads the current handle's length, sample rate, peak-to-RMS and markers,
                        // then uploads the nine-value zeros array as "zeros", passing the length
                        // and rate just read.
                        M9381[i].Modulation.IQ.ArbInformation(mWaveformHandle, ref stepLengthSamples, ref sampleRate, ref peakToRmsDb, ref holdMarker, ref pulseMarker);
                        M9381[i].Modulation.IQ.UploadArbDoubles("zeros", ref zeros, stepLengthSamples, sampleRate, 1);
                    }

                    // Each build step is done on every channel before the next step starts, so all
                    // generators get identical sequences: Step1 plays the current handle and Step2
                    // plays "zeros".
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.Create("Seq");

                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.AddStep("Step1");

                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.AddSegment(mWaveformHandle);

                    // Set while Step1 is the most recently added step, using the Repetitions box
                    // (1 to 100000, 1000 by default).
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.StepRepetitions = (int)repetitionsControl.Value;

                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.AddStep("Step2");

                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.AddSegment("zeros");

                    // Set while Step2 is the most recently added step, so the zeros segment runs
                    // once.
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.StepRepetitions = 1;

                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.NextStep("Step2");
                    
                    // Each sequence is closed on every channel before any channel is told to play
                    // it.
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.End();

                    // Every channel starts "Seq" with an immediate start, one channel after
                    // another, as in continuous mode.
                    for (int i = 0; i < numChannels; i++)
                        M9381[i].Modulation.Sequence.Play("Seq", Agilent.AgM938x.Interop.AgM938xStartEventEnum.AgM938xStartImmediate);

                    Thread.Sleep(100);
                }
                // Runs after either mode. initHardware set the destination of this trigger, and
                // each generator's external trigger was configured there.
                M9300.ReferenceBase2.ProgrammableOutputTrigger2.GenerateTrigger();
            }
            catch (System.Exception myE)
            {
                System.Windows.Forms.MessageBox.Show(myE.Message);
            }
        }

        /// <summary>
        /// Opens the drivers (reference, chassis, optional VSA chassis, one generator per channel),
        /// routes the PXI trigger bus and sets every generator to a known state. Any fault is
        /// thrown to the caller, so later steps do not run.
        /// </summary>
        public void initHardware()
        {
            // connect to equipment, instantiate

            // Initialize with ID query and reset
            int syserr = -1;
            string errMsg = string.Empty;
            bool idquery = true;
            bool reset = true;
            // The three option strings differ only in their setup key. Each carries Simulate=true
            // or false from the check box read at Init.
            string initVsgOptions = string.Format("QueryInstrStatus=true, Simulate={0}, M9381Setup= Model=, Trace=false", this.simulateHardware ? "true" : "false");
            string initReferenceOptions = string.Format("QueryInstrStatus=true, Simulate={0}, M9300Setup= Model=, Trace=false", this.simulateHardware ? "true" : "false");
            string initChassisOptions = string.Format("QueryInstrStatus=true, Simulate={0}, M9018Setup= Model=, Trace=false", this.simulateHardware ? "true" : "false");
            // Taken from the check box, not the field. setupForNumChannels clears the box for one
            // or two channels, so those counts always open without the VSA chassis.
            mVSAChassisEnabled = vsaChassisEnableCheckBox.Checked;

            try
            {
                // New driver objects are created on every Init, and only for active channels;
                // slots above the count stay as they were.
                for (int i = 0; i < numChannels; i++)
                    this.M9381[i] = new Agilent.AgM938x.Interop.AgM938xClass();
                this.M9300 = new Agilent.AgM9300.Interop.AgM9300Class();
                this.M9018 = new Agilent.AgM9018.Interop.AgM9018Class();

                if (mVSAChassisEnabled == true)
                    this.M9018vsa = new Agilent.AgM9018.Interop.AgM9018Class();

                // The reference is opened with an ID query and a reset. The loop then drains its
                // error queue and prints each message to the console. These errors do not throw;
                // the loop ends only when the driver reports code 0.
                this.M9300.Initialize(this.M9300resource, idquery, reset, initReferenceOptions);
                do
                {
                    M9300.Utility.ErrorQuery(ref syserr, ref errMsg);
                    if (syserr != 0)
                        Console.WriteLine(errMsg);
                }
                while (syserr != 0);


                // Both chassis are opened with reset set to false, unlike the reference and the
                // generators, which are reset.
                this.M9018.Initialize(this.M9018resource, idquery, false, initChassisOptions);
                if (mVSAChassisEnabled == true)
                    this.M9018vsa.Initialize(this.M9018vsaResource, idquery, false, initChassisOptions);


                for (int i = 0; i < numChannels; i++)
                {
                    // Each generator is opened with its own resource string from M9381resource,
                    // and its error queue is drained the same way as the reference's.
                    this.M9381[i].Initialize(this.M9381resource[i], idquery, reset, initVsgOptions);
                    do
                    {
                        M9381[i].Utility.ErrorQuery(ref syserr, ref errMsg);
                        if (syserr != 0)
                            Console.WriteLine(errMsg);
                    }
                    while (syserr != 0);
                }

                // Setup RF Input/Output Routing to support ALC and use PXI Trigger 5 as an external trigger     
                if (numChannels == 3)
                {
                    // Trigger-bus routing depends on the channel count. Three and four channels
                    // also add resource hints on generator 1, and on generator 3 for four
                    // channels. The three-channel hint uses the ALC hold trigger, while the
                    // four-channel hint uses the ALC trigger.
                    this.M9018.TriggerBus.Connect(5, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusE);
                    this.M9018.TriggerBus.Connect(0, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusC);
                    this.M9018.TriggerBus.Connect(4, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusA);

                    this.M9381[1].System.PXIResources.AddHint("M9311A", "M9310A", "ALC TRIGGER", Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTrigger, Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum.AgM938xPXIResourceAlcHoldTrigger);
                    this.M9381[1].System.PXIResources.AddHint("M9301A", "M9311A", "EXTERNAL TRIGGER", Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTrigger, Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum.AgM938xPXIResourceExternalTrigger);

                    // The VSA chassis routes are made only when it was opened above, because
                    // M9018vsa is null otherwise.
                    if (mVSAChassisEnabled == true)
                    {
                        this.M9018vsa.TriggerBus.Connect(1, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusB);
                        this.M9018vsa.TriggerBus.Connect(2, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusC);
                        this.M9018vsa.TriggerBus.Connect(3, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusG);
                    }

                }

                else if (numChannels == 2)
                {
                    this.M9018.TriggerBus.Connect(5, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusE);
                    this.M9018.TriggerBus.Connect(1, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusD);
                    this.M9018.TriggerBus.Connect(2, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusF);

                }

                else if (numChannels == 1)
                {
                    // With one channel only a single chassis route is made and no generator hints
                    // are added.
                    this.M9018.TriggerBus.Connect(5, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusC);
                }

                else if (numChannels == 4)
                {
                    this.M9018.TriggerBus.Connect(5, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusE);
                    this.M9018.TriggerBus.Connect(0, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusC);
                    this.M9018.TriggerBus.Connect(1, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusA);
                    this.M9018.TriggerBus.Connect(6, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusF);
                    this.M9018.TriggerBus.Connect(7, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusD);

                    this.M9381[1].System.PXIResources.AddHint("M9311A", "M9310A", "ALC TRIGGER", Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTrigger, Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum.AgM938xPXIResourceAlcTrigger);
                    this.M9381[1].System.PXIResources.AddHint("M9301A", "M9311A", "EXTERNAL TRIGGER", Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTrigger, Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum.AgM938xPXIResourceExternalTrigger);
                
                    this.M9381[3].System.PXIResources.AddHint("M9311A", "M9310A", "ALC TRIGGER", Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTrigger, Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum.AgM938xPXIResourceAlcTrigger);
                    this.M9381[3].System.PXIResources.AddHint("M9301A", "M9311A", "EXTERNAL TRIGGER", Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTrigger, Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum.AgM938xPXIResourceExternalTrigger);

                    if (mVSAChassisEnabled == true)
                    {
                        this.M9018vsa.TriggerBus.Connect(1, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusB);
                        this.M9018vsa.TriggerBus.Connect(2, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusC);
                        this.M9018vsa.TriggerBus.Connect(3, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusG);
                        this.M9018vsa.TriggerBus.Connect(4, Agilent.AgM9018.Interop.AgM9018TrigBusEnum.AgM9018TrigBusG);
                    }
                }

                // Sets and applies the destination of the reference trigger that playWaveform
                // fires after starting the generators.
                this.M9300.ReferenceBase2.ProgrammableOutputTrigger2.Destination = Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPon2;
                this.M9300.Apply();

                // Turn ALC OFF 
                for (int ch = 0; ch < numChannels; ch++)
                    this.M9381[ch].ALC.Enabled = false;

                // RF output on every channel follows the RF Enable box, as readGuiControls does
                // later.
                bool rfEnable = RfEnableControl.Checked;
                for (int ch = 0; ch < numChannels; ch++)
                    this.M9381[ch].RF.OutputEnabled = rfEnable;

                // Same rule as readGuiControls: follow the marker when blanking is checked,
                // otherwise continuous. Each generator's external trigger is then configured on
                // the PXI 5 line.
                Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum pulsemode = Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeContinuous;
                if (pulseBlankingEnableCheckBox.Checked == true) 
                    pulsemode = Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeFollowMarker;
                for (int i = 0; i < numChannels; i++)
                    M9381[i].RF.OutputPulseMode = pulsemode;

                //Setup PXI trigger
                for (int i = 0; i < numChannels; i++)
                    M9381[i].Triggers.ExternalTrigger.Configure(true, 0.01, 0.5, Agilent.AgM938x.Interop.AgM938xTriggerSlopeEnum.AgM938xTriggerSlopePos, Agilent.AgM938x.Interop.AgM938xTriggerEnum.AgM938xTriggerPxi5, Agilent.AgM938x.Interop.AgM938xTriggerTerminationEnum.AgM938xTriggerTerminationNeg2, 10000, Agilent.AgM938x.Interop.AgM938xTimeoutModeEnum.AgM938xTimeoutModeAuto);

                //Enable modulation            
                bool modEnable = ModEnableControl.Checked;
                // Modulation follows the Modulation Enable box. The PLL mode is then set to the
                // same value on every channel.
                for (int i = 0; i < numChannels; i++)
                    M9381[i].Modulation.Enabled = modEnable;

                //Set PLL mode
                for (int i = 0; i < numChannels; i++)
                    M9381[i].Modules.Synthesizer.PLLMode = Agilent.AgM938x.Interop.AgM938xSynthesizerPLLModeEnum.AgM938xSynthesizerPLLModePN45;
            }
            catch (System.Exception)
            {
                // initButton_Click shows the fault and closes what did open.
                throw;
            }

        }
        /// <summary>
        /// Closes each opened driver and nulls its slot. A driver that exists but reports not
        /// initialized is left in its slot. mInitComplete is cleared only at the end, so an
        /// exception from any Close shows its message and leaves the remaining drivers and the flag
        /// as they were.
        /// </summary>
        public void closePxiHardware()
        {
            try
            {
                // Shut down communications
                for (int i = 0; i < numChannels; i++)
                {
                    // Close unit
                    if (this.M9381[i] != null)
                    {
                        // Checked so the Init failure path can call this after a driver was
                        // created but never opened.
                        if (this.M9381[i].Initialized)
                        {
                            this.M9381[i].Close();
                            this.M9381[i] = null;
                        }
                    }
                }
                if (this.M9300 != null)
                {
                    if (this.M9300.Initialized)
                    {
                        this.M9300.Close();
                        this.M9300 = null;
                    }
                }
                if (this.M9018 != null)
                {
                    if (this.M9018.Initialized)
                    {
                        this.M9018.Close();
                        this.M9018 = null;
                    }
                }
                if (this.M9018vsa != null)
                {
                    if (M9018vsa.Initialized)
                    {
                        M9018vsa.Close();
                        M9018vsa = null;
                    }
                }
                this.mInitComplete = false;

            }
            catch (System.Exception myE)
            {
                System.Windows.Forms.MessageBox.Show(myE.Message);
            }

        }

        /// <summary>
        /// Uploads one file into vsg under arbReference. .wfm and .SECUREWAVE go to the driver as
        /// they are; .WAVEFORM and .bin are read here with their side files and uploaded as
        /// doubles. Any other name loads nothing. Errors show a message box and return false.
        /// </summary>
        public bool loadVsgWaveform(ref Agilent.AgM938x.Interop.IAgM938xEx vsg, string filePath, string fileName, string arbReference)
        {

            try
            {
                // Matching uses Contains, not the extension, so a name such as "a.wfm.bak" takes
                // this branch. Later branches are tried only when this one does not match.
                if (fileName.Contains(".wfm") || fileName.Contains(".SECUREWAVE"))
                {

                    // The path is joined by plain concatenation, so filePath must already end with
                    // a separator.
                    vsg.Modulation.IQ.UploadArbAgilentFile(arbReference, filePath + fileName);
                }
                else
                {
                    if (fileName.Contains(".WAVEFORM"))
                    {
                        FileInfo fi = new FileInfo(filePath + fileName);
                        Int64 lenSamples = fi.Length / 2;
                        FileStream fs = new FileStream(filePath + fileName, FileMode.Open);
                        BinaryReader reader = new BinaryReader(fs);

                        double[] iqData = new double[lenSamples];
                        for (int i = 0; i < lenSamples; i++)
                        {
                            // The file is big-endian and BitConverter reads in machine order, so
                            // the bytes are reversed first. Bytes 0x40 0x00 give 16384, which
                            // scales to 0.5; the full range maps to -1.0 up to about 0.99997.
                            byte[] sampleBytes = reader.ReadBytes(2); //big endian
                            Array.Reverse(sampleBytes);
                            iqData[i] = BitConverter.ToInt16(sampleBytes, 0) / 32768.0;  //normalize for upcoming upload bewteen -1 and 1
                        }

                        reader.Close();
                        fs.Close();

                        //grab markers
                        string fileNameMarker = fileName.Replace(".WAVEFORM", ".MARKERS");
                        // The marker file has the same base name with .MARKERS and one byte per
                        // I/Q pair. For the 1000-pair example, 1000 bytes are read. A missing file
                        // throws from ReadAllBytes, and a short one throws from ReadByte; both end
                        // in the catch below and return false.
                        Stream markFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameMarker));
                        BinaryReader markReader = new BinaryReader(markFs);

                        byte[] markData = new byte[lenSamples / 2];
                        for (int i = 0; i < lenSamples / 2; i++)
                        {
                            markData[i] = markReader.ReadByte();
                        }
                        markReader.Close();
                        markFs.Close();

                        //grab header data
                        string fileNameHeader = fileName.Replace(".WAVEFORM", ".HEADER");
                        // The .HEADER file is read at fixed offsets: sample rate as a big-endian
                        // double at byte 50, RF marker at byte 62, ALC marker at byte 64, RMS
                        // double at byte 73 and a big-endian float scale at byte 81.
                        Stream headerFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameHeader));
                        BinaryReader headerReader = new BinaryReader(headerFs);

                        for (int i = 0; i < 50; i++)
                            headerReader.ReadByte();  //skip first 50 bytes

                        byte[] headerData = headerReader.ReadBytes(8); //read 8 bytes sample rate
                        Array.Reverse(headerData);
                        arbSampleRate = BitConverter.ToDouble(headerData, 0);

                        for (int i = 0; i < 4; i++)
                            headerReader.ReadByte();  //skip next 4 bytes

                        // These locals share names with the fields rfMarker and alcMarker, so the
                        // fields are not written by this method.
                        Agilent.AgM938x.Interop.AgM938xMarkerEnum rfMarker;
                        Agilent.AgM938x.Interop.AgM938xMarkerEnum alcMarker;

                        byte pulseMarker = headerReader.ReadByte();
                        // A marker byte of 1 to 4 selects the first to fourth marker; any other
                        // value, including 0, means no marker.
                        switch (pulseMarker)
                        {
                            case 0x01:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        headerReader.ReadByte();//skip 1 byte

                        pulseMarker = headerReader.ReadByte();
                        switch (pulseMarker)
                        {
                            case 0x01:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        for (int i = 0; i < 8; i++)
                            headerReader.ReadByte();//skip 8 bytes

                        headerData = headerReader.ReadBytes(8); //read 8 bytes RMS
                        Array.Reverse(headerData);
                        // The header stores linear RMS, which is turned into dB here. A stored 0.5
                        // gives -20 × log10(0.5) ≈ 6.02, and a stored 0 gives positive infinity.
                        arbRmsValue = -20 * Math.Log10(BitConverter.ToDouble(headerData, 0));  //convert RMS to power in dB

                        byte[] floatArray = headerReader.ReadBytes(4);
                        Array.Reverse(floatArray);
                        // The header float is a percentage: 70 becomes a scale of 0.7. Writing the
                        // field means later .bin loads reuse this value.
                        arbScale = BitConverter.ToSingle(floatArray, 0) / 100f;

                        headerReader.Close();
                        headerFs.Close();

                        vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference, ref iqData, ref markData, arbSampleRate, arbRmsValue, arbScale, rfMarker, alcMarker);
                    }
                    else if (fileName.Contains(".bin"))
                    {
                        // .bin samples are 8-byte doubles that BinaryReader reads little-endian,
                        // with no byte swap. A 16000-byte file gives 2000 values, that is 1000
                        // pairs and 1000 marker bytes.
                        FileInfo fi = new FileInfo(filePath + fileName);
                        Int64 lenSamples = fi.Length / 8;
                        FileStream fs = new FileStream(filePath + fileName, FileMode.Open);
                        BinaryReader reader = new BinaryReader(fs);

                        double[] iqData = new double[lenSamples];

                        for (int i = 0; i < lenSamples; i++)
                        {
                            iqData[i] = reader.ReadDouble();
                        }
                        reader.Close();
                        fs.Close();

                        //grab markers
                        string fileNameMarker = fileName.Replace(".bin", ".MARKERS");
                        Stream markFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameMarker));
                        BinaryReader markReader = new BinaryReader(markFs);

                        byte[] markData = new byte[lenSamples / 2];

                        for (int i = 0; i < lenSamples / 2; i++)
                        {
                            markData[i] = markReader.ReadByte();
                        }

                        markReader.Close();
                        markFs.Close();

                        //grab header data
                        string fileNameHeader = fileName.Replace(".bin", ".ReadMe");
                        Stream headerFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameHeader));
                        TextReader tr = new StreamReader(headerFs);

                        Agilent.AgM938x.Interop.AgM938xMarkerEnum rfMarker;
                        Agilent.AgM938x.Interop.AgM938xMarkerEnum alcMarker;
                        string line;
                        int pulseMarker;

                        line = tr.ReadLine();
                        arbSampleRate = Convert.ToDouble(line.Replace("Sample Rate (Hz):", "").TrimStart(" ".ToCharArray()));

                        line = tr.ReadLine();
                        arbRmsValue = Convert.ToDouble(line.Replace("RMS (dB):", "").TrimStart(" ".ToCharArray()));

                        line = tr.ReadLine();
                        pulseMarker = Convert.ToInt32(line.Replace("Pulse Marker:", "").TrimStart(" ".ToCharArray()));

                        switch (pulseMarker)
                        {
                            case 0x01:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        line = tr.ReadLine();
                        pulseMarker = Convert.ToInt32(line.Replace("ALC Hold Marker: ", ""));

                        switch (pulseMarker)
                        {
                            case 0x01:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        tr.Close();
                        headerFs.Close();

                        // No scale is read from the .ReadMe file, so the current arbScale field is
                        // used.
                        vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference, ref iqData, ref markData, arbSampleRate, arbRmsValue, arbScale, rfMarker, alcMarker);
                    }
                }
                // Also reached when the name matches none of the four extensions; then nothing is
                // uploaded and true is still returned.
                return true;
            }
            catch (System.Exception myE)
            {
                System.Windows.Forms.MessageBox.Show(myE.Message);
                return false;
            }
        }

        /// <summary>
        /// Uploads a time slice of a .WAVEFORM or .bin file under arbReference plus "Short", so the
        /// full upload under arbReference is kept. The header is read first because its sample rate
        /// turns seconds into sample counts. Errors show a message and nothing is returned.
        /// </summary>
        public void loadShortVsgWaveform(ref Agilent.AgM938x.Interop.IAgM938xEx vsg, string filePath, string fileName, double startTime, double timeToLoad, string arbReference)
        {
            try
            {
                if (fileName.Contains(".wfm") || fileName.Contains(".SECUREWAVE"))
                {
                    // Only the raw formats can be cut, so the driver-file types are refused with
                    // an exception that the catch below shows.
                    throw new System.Exception("Can not load short version of Signal Studio Waveform");
                }
                else
                {
                    if (fileName.Contains(".WAVEFORM"))
                    {
                        //grab header data
                        string fileNameHeader = fileName.Replace(".WAVEFORM", ".HEADER");
                        Stream headerFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameHeader));
                        BinaryReader headerReader = new BinaryReader(headerFs);

                        for (int i = 0; i < 50; i++)
                            headerReader.ReadByte();  //skip first 50 bytes

                        byte[] headerData = headerReader.ReadBytes(8); //read 8 bytes sample rate
                        Array.Reverse(headerData);
                        arbSampleRate = BitConverter.ToDouble(headerData, 0);

                        for (int i = 0; i < 4; i++)
                            headerReader.ReadByte();  //skip next 4 bytes

                        Agilent.AgM938x.Interop.AgM938xMarkerEnum rfMarker;
                        Agilent.AgM938x.Interop.AgM938xMarkerEnum alcMarker;

                        byte pulseMarker = headerReader.ReadByte();
                        switch (pulseMarker)
                        {
                            case 0x01:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        headerReader.ReadByte();//skip 1 byte

                        pulseMarker = headerReader.ReadByte();
                        switch (pulseMarker)
                        {
                            case 0x01:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        for (int i = 0; i < 8; i++)
                            headerReader.ReadByte();//skip 8 bytes

                        headerData = headerReader.ReadBytes(8); //read 8 bytes RMS
                        Array.Reverse(headerData);
                        arbRmsValue = -20 * Math.Log10(BitConverter.ToDouble(headerData, 0));  //convert RMS to power in dB

                        byte[] floatArray = headerReader.ReadBytes(4);
                        Array.Reverse(floatArray);
                        arbScale = BitConverter.ToSingle(floatArray, 0) / 100f;

                        headerReader.Close();
                        headerFs.Close();

                        //grab waveform, time need to be in seconds
                        FileInfo fi = new FileInfo(filePath + fileName);
                        Int64 lenSamples = fi.Length / 2;
                        // The file holds two values per I/Q pair, so the pairs give the time.
                        double waveformTime = lenSamples / 2 / arbSampleRate;

                        // Example: an 8,000,000-byte file holds 4,000,000 values, that is
                        // 2,000,000 pairs, or 0.02 s at 1e8 samples/s. A start of 0.01 s plus
                        // 0.015 s reaches 0.025 s, so the exception is thrown.
                        if (waveformTime < timeToLoad + startTime)
                        {
                            throw new System.Exception("Waveform shorter than requested time");
                        }

                        // Counts are in values, two per pair, and the casts truncate. 0.001 s at
                        // 1e8 samples/s gives 200,000 values, that is 100,000 pairs and 100,000
                        // marker bytes.
                        lenSamples = (int)(timeToLoad * arbSampleRate * 2);
                        int startSamples = (int)(startTime * arbSampleRate * 2);


                        FileStream fs = new FileStream(filePath + fileName, FileMode.Open);
                        BinaryReader reader = new BinaryReader(fs);

                        double[] iqData = new double[lenSamples];
                        // Skips the values before the start, two bytes each, without converting
                        // them.
                        for (int i = 0; i < startSamples; i++)
                            reader.ReadBytes(2);  //skip samples before start time

                        for (int i = 0; i < lenSamples; i++)
                        {
                            byte[] sampleBytes = reader.ReadBytes(2); //big endian
                            Array.Reverse(sampleBytes);
                            iqData[i] = BitConverter.ToInt16(sampleBytes, 0) / 32768.0;  //normalize for upcoming upload bewteen -1 and 1
                        }

                        reader.Close();
                        fs.Close();

                        //grab markers
                        string fileNameMarker = fileName.Replace(".WAVEFORM", ".MARKERS");
                        Stream markFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameMarker));
                        BinaryReader markReader = new BinaryReader(markFs);
                        for (int i = 0; i < startSamples / 2; i++)
                            markReader.ReadByte();  //skip markers before start time, one per I/Q pair

                        byte[] markData = new byte[lenSamples / 2];
                        for (int i = 0; i < lenSamples / 2; i++)
                        {
                            markData[i] = markReader.ReadByte();
                        }
                        markReader.Close();
                        markFs.Close();

                        // Stored as arbReference plus "Short", so "WF1" becomes "WF1Short".
                        vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference + "Short", ref iqData, ref markData, arbSampleRate, arbRmsValue, arbScale, rfMarker, alcMarker);
                    }
                    else if (fileName.Contains(".bin"))
                    {
                        //grab header data
                        string fileNameHeader = fileName.Replace(".bin", ".ReadMe");
                        Stream headerFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameHeader));
                        TextReader tr = new StreamReader(headerFs);

                        Agilent.AgM938x.Interop.AgM938xMarkerEnum rfMarker;
                        Agilent.AgM938x.Interop.AgM938xMarkerEnum alcMarker;
                        string line;
                        int pulseMarker;

                        line = tr.ReadLine();
                        arbSampleRate = Convert.ToDouble(line.Replace("Sample Rate (Hz):", "").TrimStart(" ".ToCharArray()));

                        line = tr.ReadLine();
                        arbRmsValue = Convert.ToDouble(line.Replace("RMS (dB):", "").TrimStart(" ".ToCharArray()));


                        line = tr.ReadLine();
                        pulseMarker = Convert.ToInt32(line.Replace("Pulse Marker:", "").TrimStart(" ".ToCharArray()));

                        switch (pulseMarker)
                        {
                            case 0x01:
                                rfMarker  = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                rfMarker  = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                rfMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                rfMarker  = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                rfMarker  = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        line = tr.ReadLine();
                        pulseMarker = Convert.ToInt32(line.Replace("ALC Hold Marker: ", ""));

                        switch (pulseMarker)
                        {
                            case 0x01:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFirst;
                                break;
                            case 0x02:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerSecond;
                                break;
                            case 0x03:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerThird;
                                break;
                            case 0x04:
                                alcMarker  = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerFourth;
                                break;
                            default:
                                alcMarker = Agilent.AgM938x.Interop.AgM938xMarkerEnum.AgM938xMarkerNoUse;
                                break;
                        }

                        tr.Close();
                        headerFs.Close();

                        //grab waveform, time need to be in seconds
                        FileInfo fi = new FileInfo(filePath + fileName);
                        // Eight bytes per value, as in the full .bin load. The duration check and
                        // the counts below use the same formulas as the .WAVEFORM branch.
                        Int64 lenSamples = fi.Length / 8;
                        double waveformTime = lenSamples / 2 / arbSampleRate;

                        if (waveformTime < timeToLoad + startTime)
                        {
                            throw new System.Exception("Waveform shorter than requested time");
                        }

                        lenSamples = (int)(timeToLoad * arbSampleRate * 2);
                        int startSamples = (int)(startTime * arbSampleRate * 2);


                        FileStream fs = new FileStream(filePath + fileName, FileMode.Open);
                        BinaryReader reader = new BinaryReader(fs);

                        double[] iqData = new double[lenSamples];

                        // Skips the values before the start by reading them as doubles, eight
                        // bytes each.
                        for (int i = 0; i < startSamples; i++)
                            reader.ReadDouble();  //skip samples before start time

                        for (int i = 0; i < lenSamples; i++)
                        {
                            iqData[i] = reader.ReadDouble();
                        }

                        reader.Close();
                        fs.Close();

                        //grab markers
                        string fileNameMarker = fileName.Replace(".bin", ".MARKERS");
                        Stream markFs = new MemoryStream(File.ReadAllBytes(filePath + fileNameMarker));
                        BinaryReader markReader = new BinaryReader(markFs);
                        for (int i = 0; i < startSamples / 2; i++)
                            markReader.ReadByte();  //skip markers before start time, one per I/Q pair

                        byte[] markData = new byte[lenSamples / 2];

                        for (int i = 0; i < lenSamples / 2; i++)
                        {
                            markData[i] = markReader.ReadByte();
                        }

                        markReader.Close();
                        markFs.Close();

                        // As in the full .bin load, the scale comes from the arbScale field, not
                        // from the side file.
                        vsg.Modulation.IQ.UploadArbDoublesWithMarkers(arbReference + "Short", ref iqData, ref markData, arbSampleRate, arbRmsValue, arbScale, rfMarker, alcMarker);
                    }
                }
            }
            catch (System.Exception myE)
            {
                System.Windows.Forms.MessageBox.Show(myE.Message);
            }
        }

        private void monitorButton_Click(object sender, EventArgs e)
        {
        }

        void scaleOffsetBox_TextChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Left empty. The designer attaches it to the reference resource box's TextChanged, so it
        /// must stay while that wiring exists.
        /// </summary>
        void M9300ResourceStringBox_TextChanged(object sender, EventArgs e)
        {

        }

        void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Runs on Enter of the waveform group and on CheckedChanged of every waveform button.
        /// Switching buttons raises CheckedChanged on both the old and the new button, so a single
        /// click can run it more than once. Each run stops playback, picks the handle from the
        /// currently checked button and updates the channel frequencies; it never restarts
        /// playback.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
            stopPlayback();
            
            // Channels 2 to 4 are disabled first and re-enabled below only for WF9 and the user
            // waveform, the two handles that do not tie them to channel 1.
            Freq2MHzControl.Enabled = false;
            Freq3MHzControl.Enabled = false;
            Freq4MHzControl.Enabled = false;


            // If no button is checked, none of these branches runs and mWaveformHandle keeps its
            // previous value.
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
                if (numChannels > 1)
                    Freq2MHzControl.Enabled = true;
                if (numChannels > 2)
                    Freq3MHzControl.Enabled = true;
                if (numChannels > 3)
                    Freq4MHzControl.Enabled = true;
                mWaveformHandle = "WF9";
            }

            else if (wf10RadioButton.Checked)
            {
                if (numChannels > 1)
                    Freq2MHzControl.Enabled = true;
                if (numChannels > 2)
                    Freq3MHzControl.Enabled = true;
                if (numChannels > 3)
                    Freq4MHzControl.Enabled = true;
                mWaveformHandle = "user";
            }
            

            //if generic loaded waveform, let the user manage multiple frequencies
            //if standard W-LAN waveform, tie FreqChan2 to Freq
            //echo fixed frequencies in GUI
            if (mWaveformHandle != "user")
            {
                // For the stock waveforms, channel 1's frequency is copied to the others and the
                // settings are pushed. For "user" nothing is pushed here; the generators keep
                // their current settings.
                if (mWaveformHandle != "WF9")
                {
                    if (numChannels > 1)
                        Freq2MHzControl.Value = FreqMHzControl.Value;

                    if (numChannels > 2)
                        Freq3MHzControl.Value = FreqMHzControl.Value;

                    if (numChannels > 3)
                        Freq4MHzControl.Value = FreqMHzControl.Value;
                     readGuiControls();
                }
            }

            // WF9 puts channel 2 300 MHz above channel 1, so 5200 MHz gives 5500 MHz. Channels 3
            // and 4 keep their own values. A result above the box maximum of 6000, for example
            // 5800 + 300, makes the Value setter throw.
            if (mWaveformHandle == "WF9")
            {
                if (numChannels > 1)
                    Freq2MHzControl.Value = FreqMHzControl.Value + 300;
                readGuiControls();
            }


        }

        /// <summary>
        /// Left empty. The designer attaches it to the channel 2 waveform box's TextChanged.
        /// </summary>
        private void wfFileChan1Box_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Left empty. The designer attaches it to the RF tuning group's Enter event.
        /// </summary>
        private void AnalogBox_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Left empty. The designer attaches it to the Repetitions label's Click event.
        /// </summary>
        private void label20_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Plays only after Init and only while both modulation and RF are enabled; otherwise the
        /// click does nothing.
        /// </summary>
        private void playWaveformButtonClicked(object sender, EventArgs e)
        {
            if ((mInitComplete == true) && ModEnableControl.Checked && RfEnableControl.Checked)
                playWaveform();
        }

        /// <summary>
        /// The designer wires this to both the channel-count control and the Settings tab's
        /// TextChanged. The control's 1 to 4 range keeps numChannels within the four driver slots.
        /// </summary>
        private void numChannelsChanged(object sender, EventArgs e)
        {
            numChannels = (int)numChannelsControl.Value;
            setupForNumChannels();
        }

        /// <summary>
        /// Wired to Click, so the Checked changes that setupForNumChannels makes in code do not
        /// reach this handler or change the field.
        /// </summary>
        private void vsaEnableChanged(object sender, EventArgs e)
        {
            mVSAChassisEnabled = vsaChassisEnableCheckBox.Checked;
            setupForNumChannels();
        }

        /// <summary>
        /// Left empty. The designer attaches it to the channel-1 amplitude label's Click event.
        /// </summary>
        private void Label2_Click(object sender, EventArgs e)
        {

        }
    }
}
