/*
 * Tests the VSG_SFP main window end to end by clicking its controls and then reading what the
 * driver objects recorded: the resource names they opened, the settings applied, the waveforms
 * uploaded and played, and the triggers fired. Most tests first call Init, which turns on
 * simulation and presses Init, so the two M9381 channels, the M9300 reference and the M9018
 * chassis are open before any setting is changed. User waveform files come from WaveformFolder.
 * Ui.Answer clicks through the file dialogs and collects message boxes, and Ui.Transcript captures
 * console output so the order of calls can be checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Agilent.AgM9018.Interop;
using Agilent.AgM9300.Interop;
using Agilent.AgM938x.Interop;
using VSG_SFP;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 002 VSG_SFP, run from its window on the instrument stand-ins.
    /// </summary>
    public class VsgSfpTests
    {
        /// <summary>
        /// Show makes the window visible and adds it to Application.OpenForms, where the Monitor
        /// test later finds the monitor windows.
        /// </summary>
        private static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Simulation has to be checked before Init is pressed; the test expects Init to open the
        /// drivers in simulation with the default resource names.
        /// </summary>
        private static Form1 Init()
        {
            Form1 form = Start();
            Ui.Find<CheckBox>(form, "simulateBox").Checked = true;
            Ui.Find<Button>(form, "initButton").PerformClick();
            return form;
        }

        /// <summary>
        /// Casts each channel field to its concrete class so the tests can read what that channel
        /// recorded, such as Applied, Arbs and Playing. Index 0 is channel 1 and index 1 is channel
        /// 2.
        /// </summary>
        private static AgM938xClass[] Generators(Form1 form)
        {
            return new[] { (AgM938xClass)form.M9381chan1, (AgM938xClass)form.M9381chan2 };
        }

        private static NumericUpDown Box(Control form, string name)
        {
            return Ui.Find<NumericUpDown>(form, name);
        }

        [Fact]
        public void Start_OpensWithDefaultResourceNames()
        {
            // Pairs each expected resource name with its text box by position. The buttons that
            // need open drivers start out disabled.
            using (Form1 form = Start())
            {
                Assert.Equal(new[] { "M9381Chan1", "M9381Chan2", "M9300", "PXI15::0::0::INSTR" },
                    new[] { "vsg1ResourceStringBox", "vsg2ResourceStringBox", "referenceResourceStringBox", "chassisResourceStringBox" }
                        .Select(n => Ui.Find<TextBox>(form, n).Text));
                Assert.False(Ui.Find<Button>(form, "closeButton").Enabled);
                Assert.False(Ui.Find<Button>(form, "monitorButton").Enabled);
                Assert.False(Ui.Find<Button>(form, "loadWaveformButton").Enabled);

                // A waveform chosen before Init is only kept; no driver is open yet.
                Assert.Empty(Ui.Answer(() => Ui.Find<RadioButton>(form, "wf2RadioButton").Checked = true));
                Assert.Equal("WF2", form.mWaveformHandle);
            }
        }

        [Fact]
        public void Init_OpensRoutesConfiguresLoadsAndPlays()
        {
            using (Form1 form = Init())
            {
                AgM9018Class chassis = (AgM9018Class)form.M9018;
                Assert.Equal("PXI15::0::0::INSTR", chassis.ResourceName);
                // The chassis has eight routing slots. Slots 1, 2 and 5 must carry bus triggers 4,
                // 6 and 5, and every other slot stays unset.
                Assert.Equal(new AgM9018TrigBusEnum?[] { null, AgM9018TrigBusEnum.AgM9018BusTrigger4, AgM9018TrigBusEnum.AgM9018BusTrigger6, null, null, AgM9018TrigBusEnum.AgM9018BusTrigger5, null, null }, chassis.Routing);
                foreach (AgM938xClass generator in Generators(form))
                {
                    Assert.True(generator.Initialized);
                    Assert.False(generator.Applied.AlcEnabled);
                    Assert.Equal(AgM938xOutputPulseModeEnum.AgM938xOutputPulseInternal, generator.Applied.OutputPulseMode);
                    Assert.Equal(AgM938xTriggerEnum.AgM938xTriggerPXITrigger7, generator.TriggerSource);
                    Assert.Equal(AgM938xSynthesizerPLLModeEnum.AgM938xSynthesizerPLLModeFullSynchronization, generator.PLLModeSetting);
                    // Keys are sorted because the dictionary's order is not part of the rule. Init
                    // uploads WF1 through WF9 to each channel and starts WF1.
                    Assert.Equal(Enumerable.Range(1, 9).Select(n => "WF" + n), generator.Arbs.Keys.OrderBy(k => k));
                    Assert.Equal("WF1", generator.Playing);
                }
                // Only channel 2 is checked for the file behind WF9.
                Assert.EndsWith("80211ac_MCS9_80plus801_0.wfm", Generators(form)[1].Arbs["WF9"].File);
                // Init fires the reference's output trigger exactly once, on Event3, after
                // playback is armed.
                Assert.Equal(AgM9300TriggerEnum.AgM9300TriggerEvent3, Assert.Single(((AgM9300Class)form.M9300).Fired));
                Assert.True(form.mInitComplete);
                Assert.True(Ui.Find<Button>(form, "monitorButton").Enabled);
                Assert.True(Ui.Find<Button>(form, "loadWaveformButton").Enabled);
            }
        }

        [Fact]
        public void Init_WhenADriverRefuses_ShowsWhyAndClosesWhatOpened()
        {
            using (Form1 form = Start())
            {
                // An empty channel 2 resource makes that channel's open fail after the chassis and
                // channel 1 may already be open. The error text must reach a message box, and
                // whatever opened must be closed again.
                Ui.Find<TextBox>(form, "vsg2ResourceStringBox").Text = "";
                Ui.Find<CheckBox>(form, "simulateBox").Checked = true;

                Assert.Equal(new[] { "M9381A: no instrument at resource \"\"" }, Ui.Answer(() => Ui.Find<Button>(form, "initButton").PerformClick()));

                AssertClosed(form);
            }
        }

        [Fact]
        public void Settings_ReachBothGeneratorsAndRestartPlayback()
        {
            using (Form1 form = Init())
            {
                AgM9300Class reference = (AgM9300Class)form.M9300;

                // 5300 MHz reaches both channels as 5.3E9 Hz. A Fired count above one shows that a
                // setting change fired the trigger again after Init.
                Box(form, "FreqMHzControl").Value = 5300;
                Box(form, "Amp_dBmControl").Value = -5;
                Assert.True(reference.Fired.Count > 1);
                Assert.All(Generators(form), g => Assert.Equal(5.3E9, g.Applied.Frequency));
                Assert.All(Generators(form), g => Assert.Equal(-5, g.Applied.Level));

                // Clearing pulse blanking sets both channels from internal pulse mode to no pulse.
                Ui.Find<CheckBox>(form, "pulseBlankingEnableCheckBox").Checked = false;
                Assert.All(Generators(form), g => Assert.Equal(AgM938xOutputPulseModeEnum.AgM938xOutputPulseNone, g.Applied.OutputPulseMode));

                // With RF off nothing is restarted.
                Ui.Find<CheckBox>(form, "RfEnableControl").Checked = false;
                // The count is taken after RF is turned off, so any trigger fired by the -6 dBm
                // change would show up as an increase.
                int fired = reference.Fired.Count;
                Box(form, "Amp_dBmControl").Value = -6;
                Assert.Equal(fired, reference.Fired.Count);
                Assert.All(Generators(form), g => Assert.False(g.Applied.OutputEnabled));
            }
        }

        [Fact]
        public void WaveformChoice_PlaysItAndTiesChannel2ExceptFor8080AndUser()
        {
            WaveformFolder folder = new WaveformFolder();
            // Each file holds one I/Q pair, 0.5 and 0.5, so the user choice becomes available once
            // the pair is loaded.
            string[] pair = { folder.Bin("a", new[] { 0.5, 0.5 }, 1E6, 1, 1, 1), folder.Bin("b", new[] { 0.5, 0.5 }, 1E6, 1, 1, 1) };
            using (Form1 form = Init())
            {
                // Answer gives the first dialog a.bin for channel 1 and the second b.bin for
                // channel 2.
                Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), pair);
                Ui.Find<RadioButton>(form, "wf9RadioButton").Checked = true;
                // Choosing WF9 sets channel 2 to 5500 MHz, which reaches its driver as 5.5E9 Hz.
                Assert.Equal(5500, Box(form, "Freq2MHzControl").Value);
                Assert.Equal(5.5E9, Generators(form)[1].Applied.Frequency);
                Assert.All(Generators(form), g => Assert.Equal("WF9", g.Playing));

                // With the user waveform, channel 2 stays independent: its box stays enabled and
                // moving channel 1 to 5000 MHz leaves channel 2 at 5.5E9 Hz.
                Ui.Find<RadioButton>(form, "wf10RadioButton").Checked = true;
                Assert.All(Generators(form), g => Assert.Equal("user", g.Playing));
                Assert.True(Box(form, "Freq2MHzControl").Enabled);
                Box(form, "FreqMHzControl").Value = 5000;
                Assert.Equal(5.5E9, Generators(form)[1].Applied.Frequency);

                // WF3 ties channel 2 to channel 1 again. Its box is disabled, and both channels
                // take the 5000 MHz set earlier (5E9 Hz).
                Ui.Find<RadioButton>(form, "wf3RadioButton").Checked = true;
                Assert.False(Box(form, "Freq2MHzControl").Enabled);
                Assert.All(Generators(form), g => Assert.Equal(5E9, g.Applied.Frequency));
                Assert.All(Generators(form), g => Assert.Equal("WF3", g.Playing));
            }
        }

        [Fact]
        public void Play_StartsAtOnceSearchesPowerThenRearmsBothOnTheTriggerEvent()
        {
            using (Form1 form = Init())
            {
                // Each console line is cut after its first colon and the space that follows, so
                // only the message is compared.
                string[] lines = Ui.Transcript(() => Ui.Find<RadioButton>(form, "wf2RadioButton").Checked = true)
                    .Select(l => l.Substring(l.IndexOf(':') + 2)).ToArray();

                // The last ten lines show the required order. Both channels start at once so the
                // power search can run, then both stop, re-arm on the rising edge of event 0, and
                // only then does the reference fire Event3 to start them together.
                Assert.Equal(new[]
                {
                    "play WF2 (start AgM938xStartEventImmediate, AgM938xModulationPlaybackModeSingle)",
                    "play WF2 (start AgM938xStartEventImmediate, AgM938xModulationPlaybackModeSingle)",
                    "power search: -2 dBm",
                    "power search: -2 dBm",
                    "stop",
                    "stop",
                    "play WF2 (start AgM938xStartEvent0Rising, AgM938xModulationPlaybackModeSingle)",
                    "play WF2 (start AgM938xStartEvent0Rising, AgM938xModulationPlaybackModeSingle)",
                    "Apply: output trigger on AgM9300TriggerEvent3",
                    "trigger fired on AgM9300TriggerEvent3",
                }, lines.Skip(lines.Length - 10));
            }
        }

        [Fact]
        public void LoadWaveform_UploadsAUserPairAndUnlocksUser()
        {
            WaveformFolder folder = new WaveformFolder();
            // The 16-bit values are divided by 32768: 16384 becomes 0.5 and 8192 becomes 0.25. An
            // RMS of 0.25 is stored as -20·log10(0.25) ≈ 12.04 dB, and a scale of 40 percent
            // becomes 0.4.
            string waveform = folder.Waveform("one", new short[] { 16384, -16384, 8192, -8192 }, 1E8, 1, 4, 0.25, 40f);
            // The .bin path keeps doubles and the RMS in dB unchanged. Its pulse marker 3 becomes
            // RfBlankMarker 3 and its ALC marker 2 becomes AlcHoldMarker 2, the reverse order of
            // the header file's two bytes.
            string bin = folder.Bin("two", new[] { 0.5, -0.5 }, 2E7, 6, 3, 2);
            using (Form1 form = Init())
            {
                // The first dialog's file goes to channel 1 and the second to channel 2. Both must
                // load without any message box.
                Assert.Empty(Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), waveform, bin));

                AgM938xClass.Arb one = Generators(form)[0].Arbs["user"];
                Assert.Equal(new[] { 0.5, -0.5, 0.25, -0.25 }, one.Data);
                Assert.Equal(1E8, one.SampleRate);
                Assert.Equal(-20 * Math.Log10(0.25), one.RmsValue, 9);
                Assert.Equal(0.4, one.Scale, 6);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker1, one.RfBlankMarker);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker4, one.AlcHoldMarker);
                AgM938xClass.Arb two = Generators(form)[1].Arbs["user"];
                Assert.Equal(new[] { 0.5, -0.5 }, two.Data);
                // Two doubles form one I/Q pair, so the markers file holds the single byte 1.
                Assert.Equal(new byte[] { 1 }, two.Markers);
                Assert.Equal(6, two.RmsValue);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker3, two.RfBlankMarker);
                Assert.Equal(AgM938xMarkerEnum.AgM938xMarker2, two.AlcHoldMarker);

                Assert.Equal("Waveform Loaded chan 1: one.WAVEFORM chan 2: two.bin", Ui.Find<StatusStrip>(form, "statusStrip1").Items["testStatusLabel"].Text);
                Assert.True(Ui.Find<RadioButton>(form, "wf10RadioButton").Enabled);
            }
        }

        [Fact]
        public void LoadWaveform_MissingSideFile_ShowsItAndKeepsUserLocked()
        {
            WaveformFolder folder = new WaveformFolder();
            string waveform = folder.Waveform("one", new short[] { 1, 2, 3, 4 }, 1E8, 1, 1, 0.5, 50f);
            string bin = folder.Bin("two", new[] { 0.5, -0.5 }, 2E7, 6, 3, 2);
            // Channel 2's markers file is removed after writing, so only the second load fails.
            System.IO.File.Delete(folder.FilePath("two", ".MARKERS"));
            using (Form1 form = Init())
            {
                // The failure shows exactly one message. It names the missing file, leaves channel
                // 2 without a user waveform, and keeps the status text and the user choice as Init
                // left them.
                string message = Ui.Answer(() => Ui.Find<Button>(form, "loadWaveformButton").PerformClick(), waveform, bin).Single();

                Assert.Contains("two.MARKERS", message);
                Assert.False(Generators(form)[1].Arbs.ContainsKey("user"));
                Assert.Equal("Initialization Complete", Ui.Find<StatusStrip>(form, "statusStrip1").Items["testStatusLabel"].Text);
                Assert.False(Ui.Find<RadioButton>(form, "wf10RadioButton").Enabled);
            }
        }

        [Fact]
        public void LoadShortVsgWaveform_UploadsTheSliceAndRefusesSignalStudioAndTooLong()
        {
            WaveformFolder folder = new WaveformFolder();
            // At 2 samples per second, four I/Q pairs span 2 s of samples.
            folder.Waveform("long", new short[] { 0, 0, 8192, -8192, 0, 0, 0, 0 }, 2, 1, 2, 0.5, 100f);
            folder.Bin("longbin", new[] { 0, 0, 0.1, 0.2, 0, 0 }, 2, 1.5, 1, 2);
            using (Form1 form = Init())
            {
                Assert.Equal(new[] { "Can not load short version of Signal Studio Waveform", "Waveform shorter than requested time" }, Ui.Answer(() =>
                {
                    // A start of 0.5 s and a length of 0.5 s select the second pair. That gives
                    // 0.25 and -0.25 with marker byte 2, stored under the given name plus "Short".
                    form.loadShortVsgWaveform(ref form.M9381chan1, folder.Path + "/", "long.WAVEFORM", 0.5, 0.5, "cut");
                    // The .bin file has three pairs, so 2.5 s at 2 samples per second is past its
                    // end and "late" is refused with the second message.
                    form.loadShortVsgWaveform(ref form.M9381chan1, folder.Path + "/", "longbin.bin", 0.5, 0.5, "cutbin");
                    // signal.wfm is never written. A .wfm name is refused with the first message,
                    // before any file is read.
                    form.loadShortVsgWaveform(ref form.M9381chan1, folder.Path + "/", "signal.wfm", 0, 1, "studio");
                    form.loadShortVsgWaveform(ref form.M9381chan1, folder.Path + "/", "longbin.bin", 2.5, 1, "late");
                }));

                Assert.Equal(new[] { 0.25, -0.25 }, Generators(form)[0].Arbs["cutShort"].Data);
                Assert.Equal(new byte[] { 2 }, Generators(form)[0].Arbs["cutShort"].Markers);
                Assert.Equal(new[] { 0.1, 0.2 }, Generators(form)[0].Arbs["cutbinShort"].Data);
                Assert.Equal(new byte[] { 2 }, Generators(form)[0].Arbs["cutbinShort"].Markers);
                Assert.False(Generators(form)[0].Arbs.ContainsKey("lateShort"));
            }
        }

        [Fact]
        public void Monitor_ShowsEachGeneratorSendsEditsAndUpdates()
        {
            using (Form1 form = Init())
            {
                // Setting -3 dBm before the monitors open lets the first monitor's boxes be
                // checked against the generator's state.
                Box(form, "Amp_dBmControl").Value = -3;

                Ui.Find<Button>(form, "monitorButton").PerformClick();

                vsgMonitor[] monitors = Application.OpenForms.OfType<vsgMonitor>().ToArray();
                try
                {
                    // One monitor opens per channel, in channel order.
                    Assert.Equal(new IAgM938x[] { form.M9381chan1, form.M9381chan2 }, monitors.Select(m => m.M9381));
                    vsgMonitor first = monitors[0];
                    Assert.Equal(5200, first.FreqMHzControl.Value);
                    Assert.Equal(-3, first.Amp_dBmControl.Value);
                    Assert.False(first.AlcEnableControl.Checked);
                    Assert.Equal(-3, Generators(form)[0].Applied.Level);

                    // An edit in channel 1's monitor changes only channel 1. Channel 2 keeps -3
                    // dBm.
                    first.Amp_dBmControl.Value = -8;
                    Assert.Equal(-8, Generators(form)[0].Applied.Level);
                    Assert.Equal(-3, Generators(form)[1].Applied.Level);

                    Box(form, "Amp_dBmControl").Value = -1;
                    // Update pulls the -1 dBm set in the main window into the monitor.
                    Ui.Find<Button>(first, "UpdateButton").PerformClick();
                    Assert.Equal(-1, first.Amp_dBmControl.Value);
                }
                finally
                {
                    // The monitors are separate windows that are not closed by disposing the main
                    // form, so they are closed here even when an assert fails.
                    Array.ForEach(monitors, m => m.Close());
                }
            }
        }

        [Fact]
        public void Close_ClosesTheDriversAndPutsTheControlsBack()
        {
            using (Form1 form = Init())
            {
                // The drivers are captured before Close because Close sets the form's driver
                // fields to null.
                Agilent.Stubs.Instrument[] drivers = { Generators(form)[0], Generators(form)[1], (AgM9300Class)form.M9300, (AgM9018Class)form.M9018 };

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
            // Channel 1 and the reference are used as examples of the fields being cleared.
            Assert.Null(form.M9381chan1);
            Assert.Null(form.M9300);
            Assert.False(form.mInitComplete);
            Assert.True(Ui.Find<Button>(form, "initButton").Enabled);
            Assert.False(Ui.Find<Button>(form, "closeButton").Enabled);
            Assert.False(Ui.Find<Button>(form, "monitorButton").Enabled);
            Assert.False(Ui.Find<Button>(form, "loadWaveformButton").Enabled);
            Assert.False(Box(form, "FreqMHzControl").Enabled);
        }

        [Fact]
        public void ClosingTheWindow_ClosesTheDrivers()
        {
            // Closing the window, rather than pressing Close, must close every driver too. The
            // drivers are therefore captured first.
            Form1 form = Init();
            Agilent.Stubs.Instrument[] drivers = { Generators(form)[0], Generators(form)[1], (AgM9300Class)form.M9300, (AgM9018Class)form.M9018 };

            form.Close();

            Assert.All(drivers, d => Assert.False(d.Initialized));
        }
    }
}
