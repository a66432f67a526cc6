/*
 * Drives the MIMO test plan window, Form1, through its own controls. Open shows the form and sets
 * the channel count. Init ticks Simulate and clicks Init, after which the form's driver fields,
 * M9381 by channel plus M9300, M9018 and M9018vsa, are cast to their concrete classes so the tests
 * can read what was applied. Controls are found by name with Ui.Find. Ui.Answer returns the
 * messages an action shows, and any extra arguments are the files its dialogs pick. WaveformFolder
 * writes the waveform and bin files the form loads. Every test except the last disposes its form
 * with using.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.AgM9018.Interop;
using Agilent.AgM9300.Interop;
using Agilent.AgM938x.Interop;
using MIMOTestPlan;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001 MIMOTestPlan, run from its window on the instrument stand-ins.
    /// </summary>
    public class MimoTestPlanTests
    {
        /// <summary>
        /// The form is shown before the channel count is set, and the tests expect the form's
        /// numChannels to follow the control (two channels give numChannels 2).
        /// </summary>
        private static Form1 Open(int channels)
        {
            Form1 form = new Form1();
            form.Show();
            Ui.Find<NumericUpDown>(form, "numChannelsControl").Value = channels;
            return form;
        }

        /// <summary>
        /// Simulate is ticked before Init is clicked, so the drivers open in simulation.
        /// </summary>
        private static void Init(Form1 form)
        {
            Ui.Find<CheckBox>(form, "simulateBox").Checked = true;
            Ui.Find<Button>(form, "initButton").PerformClick();
        }

        /// <summary>
        /// M9381 is indexed from zero, so channel 0 is the generator on resource M9381Chan1.
        /// </summary>
        private static AgM938xClass Generator(Form1 form, int channel)
        {
            return (AgM938xClass)form.M9381[channel];
        }

        private static NumericUpDown Box(Form1 form, string name)
        {
            return Ui.Find<NumericUpDown>(form, name);
        }

        [Fact]
        public void Start_OpensWithDefaultResourcesAndTwoChannels()
        {
            using (Form1 form = Open(2))
            {
                // The resource boxes start with the default names: four generators, the reference,
                // the main chassis and the VSA chassis.
                Assert.Equal(new[] { "M9381Chan1", "M9381Chan2", "M9381Chan3", "M9381Chan4", "M9300", "M9018", "M9018_VSA" },
                    new[] { "vsg1ResourceStringBox", "vsg2ResourceStringBox", "vsg3ResourceStringBox", "vsg4ResourceStringBox",
                        "referenceResourceStringBox", "chassisResourceStringBox", "chassisVSAResourceStringBox" }.Select(n => Ui.Find<TextBox>(form, n).Text));
                Assert.Equal(2, form.numChannels);
                Assert.True(Ui.Find<TextBox>(form, "vsg2ResourceStringBox").Enabled);
                Assert.False(Ui.Find<TextBox>(form, "vsg3ResourceStringBox").Enabled);
                Assert.Equal("802.11ac MCS9 2-stream 80 MHz BW", Ui.Find<RadioButton>(form, "wf5RadioButton").Text);
                // With two channels the VSA chassis option is disabled, and the settings stay
                // locked until Init.
                Assert.False(Ui.Find<CheckBox>(form, "vsaChassisEnableCheckBox").Enabled);
                Assert.False(Ui.Find<Button>(form, "closeButton").Enabled);
                Assert.False(Ui.Find<GroupBox>(form, "groupBox1").Enabled);
                Assert.False(Box(form, "AmpCh2_dBmControl").Enabled);
            }
        }

        [Fact]
        public void NumberOfChannels_LaysOutWaveformsResourcesAndVsaChassis()
        {
            using (Form1 form = Open(1))
            {
                // With one channel these waveform choices are hidden.
                Assert.False(Ui.Find<RadioButton>(form, "wf5RadioButton").Visible);
                Assert.False(Ui.Find<RadioButton>(form, "wf9RadioButton").Visible);
                Assert.False(Ui.Find<TextBox>(form, "vsg2ResourceStringBox").Enabled);

                Box(form, "numChannelsControl").Value = 3;
                Assert.True(Ui.Find<RadioButton>(form, "wf9RadioButton").Visible);
                // The waveform labels are rewritten for the channel count: at three channels wf6
                // names a 3-stream waveform, at four a 4-stream one.
                Assert.Equal("802.11ac MCS8 3-stream 160 MHz BW", Ui.Find<RadioButton>(form, "wf6RadioButton").Text);
                Assert.True(Ui.Find<TextBox>(form, "vsg3ResourceStringBox").Enabled);
                Assert.False(Ui.Find<TextBox>(form, "vsg4ResourceStringBox").Enabled);
                CheckBox vsa = Ui.Find<CheckBox>(form, "vsaChassisEnableCheckBox");
                // From three channels on, the VSA chassis option is enabled and ticked.
                Assert.True(vsa.Enabled && vsa.Checked);

                // Unticking Enable VSA Chassis greys out the VSA chassis box, not the main one.
                Ui.Click(vsa);
                Assert.False(Ui.Find<TextBox>(form, "chassisVSAResourceStringBox").Enabled);
                Assert.True(Ui.Find<TextBox>(form, "chassisResourceStringBox").Enabled);
                Ui.Click(vsa);
                Assert.True(Ui.Find<TextBox>(form, "chassisVSAResourceStringBox").Enabled);

                Box(form, "numChannelsControl").Value = 4;
                Assert.Equal("802.11ac MCS9 4-stream 160 MHz BW", Ui.Find<RadioButton>(form, "wf6RadioButton").Text);
                Assert.Equal("802.11n MCS31 40 MHz BW", Ui.Find<RadioButton>(form, "wf7RadioButton").Text);
                Assert.True(Ui.Find<TextBox>(form, "vsg4ResourceStringBox").Enabled);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void VsaChassis_IsOpenedAndRoutedOnlyWhenEnabled(bool enabled)
        {
            using (Form1 form = Open(3))
            {
                if (!enabled)
                {
                    // Unticking the option before Init is what keeps the VSA chassis closed.
                    Ui.Click(Ui.Find<CheckBox>(form, "vsaChassisEnableCheckBox"));
                }
                Init(form);

                if (enabled)
                {
                    AgM9018Class vsa = (AgM9018Class)form.M9018vsa;
                    Assert.True(vsa.Initialized);
                    Assert.Equal("M9018_VSA", vsa.ResourceName);
                    Assert.Equal(new AgM9018TrigBusEnum?[] { null, AgM9018TrigBusEnum.AgM9018TrigBusB, AgM9018TrigBusEnum.AgM9018TrigBusC, AgM9018TrigBusEnum.AgM9018TrigBusG, null, null, null, null }, vsa.Routing);
                }
                else
                {
                    Assert.Null(form.M9018vsa);
                }
            }
        }

        [Fact]
        public void Init_OpensConfiguresAndLoadsEveryGenerator()
        {
            using (Form1 form = Open(2))
            {
                Init(form);

                AgM9300Class reference = (AgM9300Class)form.M9300;
                Assert.True(reference.Initialized);
                // Init sets the reference's output trigger to Pon2, the same trigger the play test
                // later sees fired.
                Assert.Equal(AgM9300TriggerEnum.AgM9300TriggerPon2, reference.Destination);
                Assert.True(((AgM9018Class)form.M9018).Initialized);
                for (int channel = 0; channel < 2; channel++)
                {
                    AgM938xClass generator = Generator(form, channel);
                    Assert.Equal("M9381Chan" + (channel + 1), generator.ResourceName);
                    Assert.False(generator.Applied.AlcEnabled);
                    Assert.True(generator.Applied.OutputEnabled);
                    Assert.Equal(AgM938xSynthesizerPLLModeEnum.AgM938xSynthesizerPLLModePN45, generator.PLLModeSetting);
                    Assert.Equal(AgM938xTriggerEnum.AgM938xTriggerPXITrigger5, generator.TriggerSource);
                    // Every generator gets all nine stock waveforms, WF1 to WF9, whatever the
                    // channel count.
                    Assert.Equal(Enumerable.Range(1, 9).Select(n => "WF" + n), generator.Arbs.Keys.OrderBy(k => k));
                }
                // Channel 2's copy of WF5 comes from that waveform's own file for the second
                // stream.
                Assert.EndsWith("80211ac_MCS9_2SS_80MHzBW1.wfm", Generator(form, 1).Arbs["WF5"].File);
                Assert.True(Ui.Find<Button>(form, "closeButton").Enabled);
                Assert.False(Ui.Find<Button>(form, "initButton").Enabled);
                Assert.True(Ui.Find<GroupBox>(form, "groupBox1").Enabled);
                Assert.True(Ui.Find<Button>(form, "loadWaveformButton").Enabled);
                // After Init the channel count is locked and the other controls are unlocked.
                Assert.False(Box(form, "numChannelsControl").Enabled);
                Assert.Equal("Initialization Complete", Ui.Find<StatusStrip>(form, "statusStrip1").Items["testStatusLabel"].Text);
            }
        }

        [Fact]
        public void Init_WhenADriverRefuses_ShowsWhyClosesWhatOpenedAndCanBeRetried()
        {
            using (Form1 form = Open(2))
            {
                TextBox vsg2 = Ui.Find<TextBox>(form, "vsg2ResourceStringBox");
                vsg2.Text = "";

                // A blank resource makes the channel 2 driver refuse; the message names the model
                // and the empty resource, and it is the only message.
                Assert.Equal(new[] { "M9381A: no instrument at resource \"\"" }, Ui.Answer(() => Init(form)));

                // The failed Init has to close what it had opened and put the controls back as
                // Close does.
                AssertClosed(form);

                vsg2.Text = "M9381Chan2";
                Init(form);
                // Init succeeds on the same form after the resource is put back.
                Assert.True(form.mInitComplete);
                Assert.True(Generator(form, 1).Initialized);
            }
        }

        [Theory]
        [InlineData(1, "5C", "", "")]
        [InlineData(2, "1D 2F 5E", "", "")]
        [InlineData(3, "0C 4A 5E", "AgM938xPXIResourceAlcHoldTrigger", "")]
        [InlineData(4, "0C 1A 5E 6F 7D", "AgM938xPXIResourceAlcTrigger", "AgM938xPXIResourceAlcTrigger")]
        public void Init_RoutesTheTriggerBusAndHintsForTheChannelCount(int channels, string routing, string alcHint2, string alcHint4)
        {
            using (Form1 form = Open(channels))
            {
                Init(form);

                AgM9018Class chassis = (AgM9018Class)form.M9018;
                Assert.Equal(routing, string.Join(" ", chassis.Routing.Select((r, line) => r == null ? null : line + r.ToString().Substring("AgM9018TrigBus".Length)).Where(r => r != null)));
                for (int channel = 0; channel < channels; channel++)
                {
                    // Channel index 1 is channel 2 and index 3 is channel 4. Hints appear only on
                    // those channels, and only when the row gives an ALC hint.
                    string alcHint = channel == 1 ? alcHint2 : channel == 3 ? alcHint4 : "";
                    string[] expected = alcHint == "" ? new string[0] : new[] {
                        "M9311A -> M9310A ALC TRIGGER: " + alcHint,
                        "M9301A -> M9311A EXTERNAL TRIGGER: AgM938xPXIResourceExternalTrigger" };
                    // When a channel gets hints, the ALC hint comes first and the external trigger
                    // hint second.
                    Assert.Equal(expected, Generator(form, channel).Hints);
                }
            }
        }

        [Fact]
        public void Settings_ReachEveryGeneratorThroughApply()
        {
            using (Form1 form = Open(4))
            {
                // Before Init no driver is open, and a setting only changes the window.
                CheckBox rf = Ui.Find<CheckBox>(form, "RfEnableControl");
                // Before Init there is no driver, so toggling RF shows no message and applies
                // nothing.
                Assert.Empty(Ui.Answer(() => { rf.Checked = false; rf.Checked = true; }));
                Init(form);

                Box(form, "FreqMHzControl").Value = 5300;
                Ui.Find<CheckBox>(form, "RfEnableControl").Checked = false;
                Ui.Find<CheckBox>(form, "ModEnableControl").Checked = false;
                for (int channel = 0; channel < 4; channel++)
                {
                    AgM938xClass.Settings applied = Generator(form, channel).Applied;
                    // The box is in MHz and the driver is given Hz: 5300 MHz becomes 5.3E9.
                    Assert.Equal(5.3E9, applied.Frequency);
                    Assert.False(applied.OutputEnabled);
                    Assert.False(applied.ModulationEnabled);
                    // While pulse blanking is ticked, output follows the marker; unticking it
                    // switches every channel to continuous output.
                    Assert.Equal(AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeFollowMarker, applied.OutputPulseMode);
                }
                // The channel 4 frequency box follows the channel 1 value.
                Assert.Equal(5300, Box(form, "Freq4MHzControl").Value);

                Ui.Find<CheckBox>(form, "pulseBlankingEnableCheckBox").Checked = false;
                Assert.All(Enumerable.Range(0, 4), channel => Assert.Equal(AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeContinuous, Generator(form, channel).Applied.OutputPulseMode));
            }
        }

        [Fact]
        public void AmplitudeTracking_MovesTheOtherChannelsByTheChannel1Step()
        {
            using (Form1 form = Open(3))
            {
                Init(form);

                Box(form, "Amp_dBmControl").Value = 1;
                // While tracking is on, the other channels move by the channel 1 step, so from
                // equal levels they all land on 1 dBm.
                Assert.Equal(new[] { 1.0, 1.0, 1.0 }, Enumerable.Range(0, 3).Select(c => Generator(form, c).Applied.Level));
                Assert.Equal(1, Box(form, "AmpCh3_dBmControl").Value);

                Ui.Find<CheckBox>(form, "trackAmplitudeChangesCheckBox").Checked = false;
                // Turning tracking off unlocks the per-channel amplitude boxes.
                Assert.True(Box(form, "AmpCh2_dBmControl").Enabled);
                Box(form, "Amp_dBmControl").Value = -4;
                Box(form, "AmpCh2_dBmControl").Value = -7;
                // Without tracking, each channel keeps its own level, and channel 3 stays at 1.
                Assert.Equal(new[] { -4.0, -7.0, 1.0 }, Enumerable.Range(0, 3).Select(c => Generator(form, c).Applied.Level));
            }
        }

        [Fact]
        public void WaveformChoice_TiesStockWaveformsToChannel1AndFrees8080AndUser()
        {
            WaveformFolder folder = new WaveformFolder();
            // One small bin file per channel, so the user waveform can be chosen on all four
            // channels.
            string[] files = Enumerable.Range(1, 4).Select(n => folder.Bin("ch" + n, new[] { 0.5, 0.5 }, 1E6, 1, 1, 1)).ToArray();
            using (Form1 form = Open(4))
            {
                Init(form);
                // The click opens the file dialog, and the four paths are given as the chosen
                // files, one per channel.
                Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), files);

                Ui.Find<RadioButton>(form, "wf9RadioButton").Checked = true;
                Assert.Equal("WF9", form.mWaveformHandle);
                // Choosing WF9 sets channel 2 to 5500 MHz by itself, and the driver gets 5.5E9,
                // while channel 3 stays free to tune.
                Assert.Equal(5500, Box(form, "Freq2MHzControl").Value);
                Assert.Equal(5.5E9, Generator(form, 1).Applied.Frequency);
                Assert.True(Box(form, "Freq3MHzControl").Enabled);
                Box(form, "Freq3MHzControl").Value = 2400;
                Assert.Equal(2.4E9, Generator(form, 2).Applied.Frequency);

                Ui.Find<RadioButton>(form, "wf10RadioButton").Checked = true;
                Assert.Equal("user", form.mWaveformHandle);
                Box(form, "FreqMHzControl").Value = 5000;
                // With the user waveform, channel 2 keeps its own 5.5 GHz when channel 1 changes.
                Assert.Equal(5.5E9, Generator(form, 1).Applied.Frequency);
                Box(form, "Freq4MHzControl").Value = 3000;
                Assert.Equal(3E9, Generator(form, 3).Applied.Frequency);

                Ui.Find<RadioButton>(form, "wf3RadioButton").Checked = true;
                Assert.Equal("WF3", form.mWaveformHandle);
                // A stock waveform like WF3 locks channel 2's box again and moves every channel to
                // channel 1's 5000 MHz.
                Assert.False(Box(form, "Freq2MHzControl").Enabled);
                Assert.All(Enumerable.Range(0, 4), channel => Assert.Equal(5E9, Generator(form, channel).Applied.Frequency));
            }
        }

        [Fact]
        public void Play_Continuous_StartsEveryChannelThenFiresTheReference()
        {
            using (Form1 form = Open(2))
            {
                Init(form);
                Ui.Find<RadioButton>(form, "wf2RadioButton").Checked = true;

                // button2 is the play button.
                Ui.Find<Button>(form, "button2").PerformClick();

                Assert.All(new[] { 0, 1 }, channel =>
                {
                    Assert.Equal("WF2", Generator(form, channel).Playing);
                    // In continuous mode each channel starts immediately, and the reference then
                    // fires Pon2 exactly once.
                    Assert.Equal(AgM938xStartEventEnum.AgM938xStartEventImmediate, Generator(form, channel).PlayStart);
                });
                Assert.Equal(AgM9300TriggerEnum.AgM9300TriggerPon2, Assert.Single(((AgM9300Class)form.M9300).Fired));
            }
        }

        [Fact]
        public void Play_Sequence_RepeatsTheWaveformThenPlaysZerosAtItsRate()
        {
            WaveformFolder folder = new WaveformFolder();
            // Four values at 2E6 Sa/s, with RMS 3, RF blank marker 1 and ALC hold marker 2.
            string file = folder.Bin("burst", new[] { 0.5, -0.5, 0.25, -0.25 }, 2E6, 3, 1, 2);
            using (Form1 form = Open(1))
            {
                Init(form);
                Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), file);
                Ui.Find<RadioButton>(form, "wf10RadioButton").Checked = true;
                Ui.Find<RadioButton>(form, "sequenceRadioButton").Checked = true;
                Box(form, "repetitionsControl").Value = 5;

                Ui.Find<Button>(form, "button2").PerformClick();

                AgM938xClass generator = Generator(form, 0);
                Assert.Equal("Seq", generator.Playing);
                Assert.Equal(new[] { "Step1 user x5 then Step2", "Step2 zeros x1 then Step2" },
                    generator.Sequences["Seq"].Steps.Select(s => string.Format("{0} {1} x{2} then {3}", s.Name, string.Join("+", s.Segments), s.Repetitions, s.Next)));
                // The zeros segment is nine samples of zero, uploaded at the user waveform's own
                // sample rate.
                Assert.Equal(new double[9], generator.Arbs["zeros"].Data);
                Assert.Equal(2E6, generator.Arbs["zeros"].SampleRate);
                // The load played once, the sequence is the second start.
                Assert.Equal(2, ((AgM9300Class)form.M9300).Fired.Count);
            }
        }

        [Fact]
        public void LoadUserWaveformFiles_ParsesAWaveformAndABinFile()
        {
            WaveformFolder folder = new WaveformFolder();
            // The arguments are sample rate, RF blank marker, ALC hold marker, RMS as a linear
            // factor and scale in percent.
            string waveform = folder.Waveform("first", new short[] { 16384, -16384, 32767, -32768 }, 1E8, 2, 3, 0.5, 70f);
            string bin = folder.Bin("second", new[] { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 }, 5E7, 4.5, 4, 1);
            using (Form1 form = Open(2))
            {
                Init(form);

                Assert.Empty(Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), waveform, bin));

                AgM938xClass.Arb first = Generator(form, 0).Arbs["user"];
                // Waveform samples are shorts divided by 32768: 16384 becomes 0.5, 32767 becomes
                // 32767/32768, and -32768 becomes exactly -1.
                Assert.Equal(new[] { 0.5, -0.5, 32767 / 32768.0, -1.0 }, first.Data);
                // The values come in I/Q pairs, so four values are two samples with one marker
                // each; the bin file's six values carry three markers.
                Assert.Equal(new byte[] { 1, 2 }, first.Markers);
                Assert.Equal(1E8, first.SampleRate);
                // The 0.5 RMS factor is stored in dB as -20·log10(0.5) ≈ 6.02, and the 70 percent
                // scale is stored as 0.7.
                Assert.Equal(-20 * Math.Log10(0.5), first.RmsValue, 9);
                Assert.Equal(0.7, first.Scale, 6);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker2, first.RfBlankMarker);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker3, first.AlcHoldMarker);

                AgM938xClass.Arb second = Generator(form, 1).Arbs["user"];
                Assert.Equal(new[] { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 }, second.Data);
                Assert.Equal(new byte[] { 1, 2, 3 }, second.Markers);
                Assert.Equal(5E7, second.SampleRate);
                // A bin file gives its RMS directly in dB, so 4.5 is kept as it is.
                Assert.Equal(4.5, second.RmsValue);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker4, second.RfBlankMarker);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker1, second.AlcHoldMarker);

                Assert.Equal(waveform, Ui.Find<TextBox>(form, "wfFileChan1Box").Text);
                // The status line names each channel's file.
                Assert.Equal("Waveform Loaded chan 1: first.WAVEFORM chan 2: second.bin", Ui.Find<StatusStrip>(form, "statusStrip1").Items["testStatusLabel"].Text);
                Assert.True(Ui.Find<RadioButton>(form, "wf10RadioButton").Enabled);
            }
        }

        [Fact]
        public void LoadUserWaveformFiles_MissingSideFile_ShowsAMessageAndUploadsNothing()
        {
            WaveformFolder folder = new WaveformFolder();
            string waveform = folder.Waveform("lonely", new short[] { 1, 2, 3, 4 }, 1E8, 1, 1, 0.5, 50f);
            // Removing the header file that goes with the waveform makes the load fail.
            System.IO.File.Delete(folder.FilePath("lonely", ".HEADER"));
            using (Form1 form = Open(1))
            {
                Init(form);

                string message = Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), waveform).Single();

                // The message names the missing header file, nothing is uploaded, the status is
                // unchanged, and the user waveform stays unavailable.
                Assert.Contains("lonely.HEADER", message);
                Assert.False(Generator(form, 0).Arbs.ContainsKey("user"));
                Assert.Equal("Initialization Complete", Ui.Find<StatusStrip>(form, "statusStrip1").Items["testStatusLabel"].Text);
                Assert.False(Ui.Find<RadioButton>(form, "wf10RadioButton").Enabled);
            }
        }

        [Fact]
        public void LoadShortVsgWaveform_UploadsTheTimeSliceOfAWaveformOrBinFile()
        {
            WaveformFolder folder = new WaveformFolder();
            // Two values per sample at 2 Sa/s: the second from 1 s on is values 4 to 7.
            folder.Waveform("long", new short[] { 0, 0, 0, 0, 8192, -8192, 16384, -16384, 0, 0, 0, 0, 0, 0, 0, 0 }, 2, 1, 2, 0.5, 100f);
            // The bin file holds the same layout as floats: values 4 to 7 are the second second.
            folder.Bin("longbin", new[] { 0, 0, 0, 0, 0.1, 0.2, 0.3, 0.4, 0, 0 }, 2, 1.5, 1, 2);
            using (Form1 form = Open(1))
            {
                Init(form);

                Assert.Empty(Ui.Answer(() =>
                {
                    // The arguments are the folder, the file, the start and length in seconds, and
                    // a name; the slice is stored under that name with "Short" added.
                    form.loadShortVsgWaveform(ref form.M9381[0], folder.Path + "/", "long.WAVEFORM", 1, 1, "cut");
                    form.loadShortVsgWaveform(ref form.M9381[0], folder.Path + "/", "longbin.bin", 1, 1, "cutbin");
                }));

                AgM938xClass.Arb cut = Generator(form, 0).Arbs["cutShort"];
                // The sliced shorts 8192, -8192, 16384, -16384 scale to 0.25, -0.25, 0.5, -0.5,
                // and the 100 percent scale becomes 1.0.
                Assert.Equal(new[] { 0.25, -0.25, 0.5, -0.5 }, cut.Data);
                Assert.Equal(new byte[] { 3, 4 }, cut.Markers);
                Assert.Equal(2, cut.SampleRate);
                Assert.Equal(1.0, cut.Scale);
                Assert.Equal(new[] { 0.1, 0.2, 0.3, 0.4 }, Generator(form, 0).Arbs["cutbinShort"].Data);
                Assert.Equal(new byte[] { 3, 4 }, Generator(form, 0).Arbs["cutbinShort"].Markers);
            }
        }

        [Fact]
        public void LoadShortVsgWaveform_RefusesSignalStudioFilesAndSlicesPastTheEnd()
        {
            WaveformFolder folder = new WaveformFolder();
            folder.Waveform("brief", new short[] { 1, 2, 3, 4 }, 2, 1, 2, 0.5, 100f);
            using (Form1 form = Open(1))
            {
                Init(form);

                Assert.Equal(new[] { "Can not load short version of Signal Studio Waveform", "Waveform shorter than requested time" }, Ui.Answer(() =>
                {
                    // A .wfm file is refused by its extension alone; the test never writes
                    // signal.wfm.
                    form.loadShortVsgWaveform(ref form.M9381[0], folder.Path + "/", "signal.wfm", 0, 1, "studio");
                    // Four values are two samples at 2 Sa/s, so the file lasts 1 s, and a slice
                    // from 1.5 s for 1 s runs past its end.
                    form.loadShortVsgWaveform(ref form.M9381[0], folder.Path + "/", "brief.WAVEFORM", 1.5, 1, "brief");
                }));
                // Neither refused call leaves a sliced waveform behind.
                Assert.DoesNotContain(Generator(form, 0).Arbs.Keys, k => k.EndsWith("Short"));
            }
        }

        [Fact]
        public void Close_ClosesTheDriversAndPutsTheControlsBack()
        {
            using (Form1 form = Open(2))
            {
                Init(form);
                // The drivers are kept before Close because Close clears the form's fields, as
                // AssertClosed checks.
                Agilent.Stubs.Instrument[] drivers = { Generator(form, 0), Generator(form, 1), (AgM9300Class)form.M9300, (AgM9018Class)form.M9018 };

                Ui.Find<Button>(form, "closeButton").PerformClick();

                Assert.All(drivers, d => Assert.False(d.Initialized));
                AssertClosed(form);
            }
        }

        /// <summary>
        /// The state Close leaves, and a failed Init with it: drivers dropped, Init offered again.
        /// </summary>
        private static void AssertClosed(Form1 form)
        {
            // Close and a failed Init must both leave this state: drivers cleared, Init available
            // again, everything else locked and the channel count free to change.
            Assert.Null(form.M9381[0]);
            Assert.Null(form.M9300);
            Assert.False(form.mInitComplete);
            Assert.True(Ui.Find<Button>(form, "initButton").Enabled);
            Assert.False(Ui.Find<Button>(form, "closeButton").Enabled);
            Assert.False(Ui.Find<GroupBox>(form, "groupBox1").Enabled);
            Assert.False(Ui.Find<Button>(form, "loadWaveformButton").Enabled);
            Assert.False(Box(form, "FreqMHzControl").Enabled);
            Assert.True(Box(form, "numChannelsControl").Enabled);
        }

        [Fact]
        public void ClosingTheWindow_ClosesTheDrivers()
        {
            // No using block here: closing the window itself must close every driver, with no
            // Close button click.
            Form1 form = Open(1);
            Init(form);
            Agilent.Stubs.Instrument[] drivers = { Generator(form, 0), (AgM9300Class)form.M9300, (AgM9018Class)form.M9018 };

            form.Close();

            Assert.All(drivers, d => Assert.False(d.Initialized));
        }
    }
}
