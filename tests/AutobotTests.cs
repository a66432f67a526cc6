/*
 * Runs the Autobot library end to end on the instrument files in this folder. A resource list
 * named by AGVISA32_RESOURCES is turned into chassis by discovery. IdentifyDevices groups each
 * chassis's modules into sources, receivers and references, and ConfigureChassis picks trigger
 * lines and bus routing for them. Validators, driver setup, reports and the prerequisite checks
 * are then asserted against that result. The tests share process-wide state: the environment
 * variables AGVISA32_RESOURCES and WMI_DMI_PATH, and the registry folder set in the static
 * constructor. Ui.Transcript returns the output lines of the actions it runs, so the driver calls
 * can be matched as text.
 */
using System;
using System.IO;
using System.Linq;
using Agilent.Autobot.ExampleCode;
using Agilent.Autobot.Lib;
using Agilent.Autobot.Lib.Prereq;
using Agilent.Autobot.Lib.Validate;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 003 Autobot, through the library's public calls on the VISA and instrument stand-ins.
    /// </summary>
    public class AutobotTests
    {
        /// <summary>
        /// Tests read these expectations from this list: it yields one chassis with sources whose
        /// modulators sit in slots 2 and 6, a receiver whose digitizer is in slot 15, and a
        /// reference in slot 10.
        /// </summary>
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "instruments.txt");

        /// <summary>
        /// The "N" format gives a GUID as 32 hex digits with no dashes, so each run gets a new
        /// empty folder and never sees entries that Install wrote in an earlier run.
        /// </summary>
        static AutobotTests()
        {
            // Mono keeps LocalMachine in files; this must be set before the first registry access.
            string registry = Path.Combine(Path.GetTempPath(), "registry" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
        }

        /// <summary>
        /// The chassis VISA finds in an instrument list, as Example.cs finds them.
        /// </summary>
        private static VirtualChassis[] Discover(string list)
        {
            // The variable is process-wide, so a later ResourceManager or Example run in the same
            // process sees this list unless it sets its own; passing null removes the variable.
            Environment.SetEnvironmentVariable("AGVISA32_RESOURCES", list);
            return VirtualChassisBuilder.VirtualizePxiDevices();
        }

        /// <summary>
        /// Identification must run before configuration, because ConfigureChassis works on the
        /// Sources, Receivers and References lists (the no-free-line test fills them by hand and
        /// configures straight away). Single throws unless the sample yields exactly one chassis.
        /// </summary>
        private static VirtualChassis Configured()
        {
            VirtualChassis chassis = Discover(Sample).Single();
            chassis.IdentifyDevices();
            chassis.ConfigureChassis();
            return chassis;
        }

        /// <summary>
        /// Each call leaves a new temp file behind; the test only needs its path for the
        /// environment variable.
        /// </summary>
        private static string List(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Builds one semicolon-separated resource line: address, a fixed field, manufacturer,
        /// model code, name, chassis number and slot. The address uses slot + 1 but the last field
        /// keeps slot. For example, Line(1, 3, ...) gives "PXI1::4::0::INSTR; ...; 1; 3", and the
        /// module shows up in slots[3]. Line(1, -1, ...) gives "PXI1::0::0::INSTR" with slot -1,
        /// which discovery reads as the chassis identity.
        /// </summary>
        private static string Line(int chassis, int slot, short code, string name)
        {
            return string.Format("PXI{0}::{1}::0::INSTR; 5564; Agilent Technologies; {2}; {3}; {0}; {4}", chassis, slot + 1, code, name, slot);
        }

        /// <summary>
        /// Every module made here claims chassis 1 and puts its slot both in the address and in the
        /// short slot number. Slot -1 is used for the chassis identity itself.
        /// </summary>
        private static VirtualModule Module(int slot, short code)
        {
            return new VirtualModule("PXI1::" + slot + "::0::INSTR", "Agilent Technologies", Identifier.AGILENT_TECH_ID, "", code, 1, (short)slot);
        }

        [Fact]
        public void Discover_BuildsOneChassisPerChassisNumberFromTheVisaResources()
        {
            // The list mixes a second chassis listed first, a reference, a non-Agilent line with
            // trailing text, the chassis 1 identity and a serial ASRL resource. Only the Agilent
            // PXI lines may add modules.
            VirtualChassis[] found = Discover(List(
                Line(2, -1, Identifier.M9018A_CHASSIS_CODE, "M9018A Chassis"),
                Line(1, 3, Identifier.M9300A_REFERENCE_CODE, "M9300A Reference"),
                "PXI9::0::0::INSTR; 4243; National Instruments; 4668; Other Chassis; 1; -1  # not Agilent: no identity",
                Line(1, -1, Identifier.M9018A_CHASSIS_CODE, "M9018A Chassis"),
                "ASRL1::INSTR; 5564; Agilent Technologies; 1; Serial; 1; 5"));

            // The chassis come back ordered by number even though chassis 2's identity line comes
            // first in the file.
            Assert.Equal(new short[] { 1, 2 }, found.Select(c => c.identity.chassisNumber));
            // Addresses and names longer than 16 characters arrive whole.
            Assert.Equal("PXI1::0::0::INSTR", found[0].identity.deviceAddress);
            Assert.Equal("Agilent Technologies", found[0].identity.manufacturerName);
            Assert.Equal("M9300A Reference", found[0].slots[3].modelName);
            // The ASRL line names slot 5 of chassis 1 and the non-Agilent line names chassis 1,
            // yet slot 5 stays empty, so neither kind of line adds a module.
            Assert.Null(found[0].slots[5]);
            // Chassis 2 has only its identity line, so none of its slots is filled and LastIndex
            // is -1.
            Assert.Equal(-1, found[1].slots.LastIndex);

            // With the variable removed there are no resources, and the result is an empty array
            // rather than null.
            Assert.Empty(Discover(null));
        }

        [Fact]
        public void IdentifyDevices_FindsSourcesReceiversAndReferences()
        {
            VirtualChassis chassis = Discover(Sample).Single();

            chassis.IdentifyDevices();

            // The casts to int make both sides of Assert.Equal the same element type, since the
            // slot numbers are read back as shorts.
            Assert.Equal(new[] { 2, 6 }, chassis.Sources.Select(s => (int)s.Modulator.slotNumber));
            Assert.Equal(new[] { 4, 5 }, new[] { chassis.Sources[0].RfOutput.slotNumber, chassis.Sources[0].Synthesizer.slotNumber }.Select(s => (int)s));
            Assert.Equal(15, Assert.Single(chassis.Receivers).Digitizer.slotNumber);
            Assert.Equal(10, Assert.Single(chassis.References).Reference.slotNumber);
            // The reference is the same object in both places, not a copy that is equal to it.
            Assert.Same(chassis.References[0], chassis.GetSlot10Ref());
        }

        /// <summary>
        /// Each row puts a synthesizer, down converter and digitizer in slots 7, 8 and 9 in that
        /// order. Four orders form one receiver, while synthesizer, digitizer, down converter forms
        /// none.
        /// </summary>
        [Theory]
        [InlineData(Identifier.M9301A_SYNTHESIZER_CODE, Identifier.M9350A_DOWN_CONVERTER_CODE, Identifier.M9214A_DIGITIZER_CODE, true)]
        [InlineData(Identifier.M9350A_DOWN_CONVERTER_CODE, Identifier.M9301A_SYNTHESIZER_CODE, Identifier.M9214A_DIGITIZER_CODE, true)]
        [InlineData(Identifier.M9214A_DIGITIZER_CODE, Identifier.M9301A_SYNTHESIZER_CODE, Identifier.M9350A_DOWN_CONVERTER_CODE, true)]
        [InlineData(Identifier.M9214A_DIGITIZER_CODE, Identifier.M9350A_DOWN_CONVERTER_CODE, Identifier.M9301A_SYNTHESIZER_CODE, true)]
        [InlineData(Identifier.M9301A_SYNTHESIZER_CODE, Identifier.M9214A_DIGITIZER_CODE, Identifier.M9350A_DOWN_CONVERTER_CODE, false)]
        public void IdentifyDevices_AcceptsTheReceiverOrders(short first, short second, short third, bool accepted)
        {
            // The identity at slot -1 marks this as an M9018A chassis; the module slots are filled
            // by hand instead of by discovery.
            VirtualChassis chassis = new VirtualChassis { identity = Module(-1, Identifier.M9018A_CHASSIS_CODE) };
            short[] codes = { first, second, third };
            for (int i = 0; i < 3; i++)
            {
                chassis.slots[7 + i] = Module(7 + i, codes[i]);
            }

            chassis.IdentifyDevices();

            // When the group is accepted, each receiver role is found by model code, whatever slot
            // the module sits in.
            Assert.Equal(accepted ? 1 : 0, chassis.Receivers.Count);
            if (accepted)
            {
                VirtualReceiver receiver = chassis.Receivers[0];
                Assert.Equal(Identifier.M9301A_SYNTHESIZER_CODE, receiver.Synthesizer.modelCode);
                Assert.Equal(Identifier.M9350A_DOWN_CONVERTER_CODE, receiver.DownConverter.modelCode);
                Assert.Equal(Identifier.M9214A_DIGITIZER_CODE, receiver.Digitizer.modelCode);
            }
        }

        [Fact]
        public void ConfigureChassis_ChoosesLinesForSourcesAndTheReference()
        {
            VirtualChassis chassis = Configured();

            // The pairs come from the sample chassis in source order: source 1 uses external
            // trigger 6 and ALC hold 7, and source 2 uses 5 and 4.
            Assert.Equal(new[] { 6, 7, 5, 4 }, chassis.Sources.SelectMany(s => new[] { s.ExtTrigInput, s.AlcHoldTrig }));
            Assert.All(chassis.Sources, s => Assert.True(s.UseReferenceListenTrig && s.ReferenceListenTrig == 0));
            Assert.True(chassis.References[0].UseBackplaneExtTrig);
            Assert.Equal(0, chassis.References[0].BackplaneExtTrig);
            Assert.Equal("C2to1 IsolateAll IsolateAll IsolateAll C1to2 C2to1 IsolateAll IsolateAll", string.Join(" ", chassis.TriggerBusSettings));
        }

        [Fact]
        public void ConfigureChassis_GivesReceiversRolesAndLines1To4()
        {
            VirtualChassis chassis = new VirtualChassis { identity = Module(-1, Identifier.M9018A_CHASSIS_CODE) };
            // Two complete receivers, in slots 1 to 3 and 13 to 15, so routing has to cross all
            // three bus segments.
            foreach (int start in new[] { 1, 13 })
            {
                chassis.slots[start] = Module(start, Identifier.M9301A_SYNTHESIZER_CODE);
                chassis.slots[start + 1] = Module(start + 1, Identifier.M9350A_DOWN_CONVERTER_CODE);
                chassis.slots[start + 2] = Module(start + 2, Identifier.M9214A_DIGITIZER_CODE);
            }
            chassis.IdentifyDevices();

            chassis.ConfigureChassis();

            Assert.Equal("Master Channel2", string.Join(" ", chassis.Receivers.Select(r => r.Position)));
            Assert.Equal(VirtualChassis.TriggerBusEnum.C1to2to3, chassis.TriggerBusSettings[1]);
            Assert.Equal(VirtualChassis.TriggerBusEnum.C3to2to1, chassis.TriggerBusSettings[2]);
            Assert.Equal(VirtualChassis.TriggerBusEnum.IsolateAll, chassis.TriggerBusSettings[3]);
            Assert.Contains("Master\nDefines trigger 1", chassis.Receivers[0].ToString());

            ResponseLogger logger = new ResponseLogger();
            // The reference is added only after configuration, so PostConfigurationValidator,
            // which reports a missing slot 10 reference, can pass without changing the receiver
            // routing.
            chassis.References.Add(new VirtualReference("ref", chassis, Module(10, Identifier.M9300A_REFERENCE_CODE)));
            new PostConfigurationValidator(chassis).Validate(logger);
            Assert.True(logger.Passed, logger.Log);
        }

        [Fact]
        public void ConfigureChassis_FailsWhenNoLineIsFree()
        {
            // Every source sits in bus segment 0 and takes two of its eight lines.
            VirtualChassis chassis = new VirtualChassis();
            chassis.References.Add(new VirtualReference("ref", chassis, Module(10, Identifier.M9300A_REFERENCE_CODE)));
            for (int i = 0; i < 4; i++)
            {
                chassis.Sources.Add(new VirtualSource("vsg" + i, chassis, Module(1, Identifier.M9311A_MODULATOR_CODE), Module(3, Identifier.M9310A_RF_OUTPUT_CODE), Module(4, Identifier.M9301A_SYNTHESIZER_CODE)));
            }
            // With four sources taking 4 × 2 = 8 lines, no line is left for the reference's
            // trigger to all sources.
            Assert.Equal("Could not find a valid trigger for M9300A to all M9381A.", Assert.Throws<Exception>(() => chassis.ConfigureChassis()).Message);

            chassis = new VirtualChassis();
            for (int i = 0; i < 5; i++)
            {
                chassis.Sources.Add(new VirtualSource("vsg" + i, chassis, Module(1, Identifier.M9311A_MODULATOR_CODE), Module(3, Identifier.M9310A_RF_OUTPUT_CODE), Module(4, Identifier.M9301A_SYNTHESIZER_CODE)));
            }
            // Without a reference, five sources would need 5 × 2 = 10 lines out of eight, so the
            // message is about the sources themselves.
            Assert.Equal("Could not find a valid trigger for M9381A", Assert.Throws<Exception>(() => chassis.ConfigureChassis()).Message);
        }

        [Fact]
        public void PreConfigurationValidator_PassesOneChassisAndReportsEachFault()
        {
            // A chassis that has only been identified, not configured, is enough for the
            // pre-configuration checks.
            VirtualChassis good = Discover(Sample).Single();
            good.IdentifyDevices();
            ResponseLogger logger = new ResponseLogger();
            new PreConfigurationValidator(new[] { good }).Validate(logger);
            Assert.True(logger.Passed, logger.Log);

            // A second chassis with a source and no reference.
            VirtualChassis other = new VirtualChassis { identity = Module(-1, Identifier.M9018A_CHASSIS_CODE) };
            other.slots[1] = Module(1, Identifier.M9311A_MODULATOR_CODE);
            other.slots[3] = Module(3, Identifier.M9310A_RF_OUTPUT_CODE);
            other.slots[4] = Module(4, Identifier.M9301A_SYNTHESIZER_CODE);
            other.IdentifyDevices();
            logger = new ResponseLogger();
            new PreConfigurationValidator(new[] { good, other }).Validate(logger);
            Assert.False(logger.Passed);
            // Both faults are reported, in this order, each ending with a newline, and the good
            // chassis alone raises neither.
            Assert.Equal("No M9300A Reference in slot 10\nAll VSGs must be confined to one chassis\n", logger.Log);

            logger = new ResponseLogger();
            new PreConfigurationValidator(new VirtualChassis[0]).Validate(logger);
            // An empty array gives a single message and no other checks.
            Assert.Equal("No chassis found\n", logger.Log);
        }

        [Fact]
        public void PostConfigurationValidator_PassesTheRoutingAndCatchesABrokenOne()
        {
            VirtualChassis chassis = Configured();
            ResponseLogger logger = new ResponseLogger();
            new PostConfigurationValidator(chassis).Validate(logger);
            // The routing produced by Configured is the baseline that passes.
            Assert.True(logger.Passed, logger.Log);

            // Line 0 no longer carries the reference's trigger to the modulators in segment 0.
            chassis.TriggerBusSettings[0] = VirtualChassis.TriggerBusEnum.IsolateAll;
            logger = new ResponseLogger();
            new PostConfigurationValidator(chassis).Validate(logger);
            Assert.False(logger.Passed);
            Assert.Equal("Reference trigger test failed.\n", logger.Log);

            chassis.References.Clear();
            logger = new ResponseLogger();
            new PostConfigurationValidator(chassis).Validate(logger);
            // This message has no trailing newline, unlike the others, and the test pins the exact
            // text.
            Assert.Equal("No Reference found for slot 10.", logger.Log);
        }

        [Fact]
        public void SetupDevice_SendsTheSetupCodeToEachDriver()
        {
            VirtualChassis chassis = Configured();
            ResponseLogger logger = new ResponseLogger();

            // The chassis is set up first, then every device it returns; the transcript collects
            // the driver calls from both.
            var lines = Ui.Transcript(() =>
            {
                chassis.SetupDevice(logger);
                chassis.GetAllDevices().ForEach(d => d.SetupDevice(logger));
            });

            Assert.True(logger.Passed, logger.Log);
            Assert.Contains("M9018A PXI15::0::0::INSTR: trigger 5 routed AgM9018TrigBus2To1", lines);
            Assert.Contains("chassis1.TriggerBus.Connect(5, AgM9018TrigBusEnum.AgM9018TrigBus2To1);", chassis.getSetupCode());
            // The second source is addressed by its three module addresses joined with semicolons.
            string vsg2 = "M9381A PXI6::0::0::INSTR;PXI8::0::0::INSTR;PXI9::0::0::INSTR: ";
            // These hints carry the lines that ConfigureChassis chose for the second source,
            // external trigger 5 and ALC trigger 4.
            Assert.Contains(vsg2 + "hint M9301A -> M9311A EXTERNAL TRIGGER: AgM938xPXIResourcesTTL_TRIGGER_5", lines);
            Assert.Contains(vsg2 + "hint M9311A -> M9310A ALC TRIGGER: AgM938xPXIResourcesTTL_TRIGGER_4", lines);
            Assert.Contains(vsg2 + "external trigger on AgM938xTriggerPXITrigger0", lines);
            Assert.Contains("M9300A PXI10::0::0::INSTR: Apply: output trigger on AgM9300TriggerPXITrigger0", lines);
            // Five sessions: the chassis, two sources, one receiver and one reference.
            Assert.Equal(5, lines.Count(l => l.Contains("session opened")));
            // No hint for a source that kept the default lines, nor for one that was never configured.
            Assert.DoesNotContain(lines, l => l.StartsWith("M9381A PXI2::") && l.Contains("hint"));
            // A source that never went through ConfigureChassis has no chosen lines, so setting it
            // up must send no hint.
            VirtualSource unconfigured = new VirtualSource("vsg", chassis, Module(1, Identifier.M9311A_MODULATOR_CODE), Module(3, Identifier.M9310A_RF_OUTPUT_CODE), Module(4, Identifier.M9301A_SYNTHESIZER_CODE));
            Assert.DoesNotContain(Ui.Transcript(() => unconfigured.SetupDevice(logger)), l => l.Contains("hint"));
        }

        [Fact]
        public void VirtualDeviceDelegates_SetUpSelfTestAndCloseEveryDevice()
        {
            VirtualChassis chassis = Configured();
            VirtualDeviceDelegates delegates = new VirtualDeviceDelegates();
            // The chassis and each device must subscribe before the delegate calls, or their
            // handlers would not run.
            chassis.subscribeToEvents(delegates);
            chassis.GetAllDevices().ForEach(d => d.subscribeToEvents(delegates));
            ResponseLogger logger = new ResponseLogger();

            var lines = Ui.Transcript(() =>
            {
                delegates.callSetupDevice(logger);
                delegates.callRunSelfTest(logger);
                delegates.callCloseDevice();
            });

            Assert.True(logger.Passed, logger.Log);
            // Each of the five devices opens once on setup and closes once on close.
            Assert.Equal(5, lines.Count(l => l.Contains("session opened")));
            Assert.Equal(5, lines.Count(l => l.EndsWith("session closed")));
            Assert.Contains("chassis1 Self Test Results: (0x0) Self test passed\n", logger.Log);
            // The device names are matched exactly, including their case.
            Assert.Contains("chassis1_M9381A_VSG2 Self Test Results: (0x0) Self test passed\n", logger.Log);
            Assert.Contains("chassis1_m9300A_REF1 Self Test Results: (0x0) Self test passed\n", logger.Log);
        }

        [Fact]
        public void Drivers_LogSetupErrorsAndRefuseSelfTestBeforeSetup()
        {
            VirtualChassis chassis = Configured();
            VirtualSource source = chassis.Sources[1];
            source.ExtTrigInput = 9;
            ResponseLogger logger = new ResponseLogger();

            source.SetupDevice(logger);

            Assert.False(logger.Passed);
            Assert.Equal("chassis1_M9381A_VSG2 Error: invalid trigger number\n", logger.Log);

            VirtualDeviceDelegates delegates = new VirtualDeviceDelegates();
            // The receiver subscribes but is never set up, so its self test must throw instead of
            // logging.
            chassis.Receivers[0].subscribeToEvents(delegates);
            Assert.Equal("Receiver driver not initialized", Assert.Throws<Exception>(() => delegates.callRunSelfTest(new ResponseLogger())).Message);
        }

        [Fact]
        public void Reports_DescribeTheChassisAndEachDevice()
        {
            VirtualChassis chassis = Configured();

            Assert.Contains("slot 10: M9300A Reference\n", chassis.GetChassisPrintout());
            Assert.Equal("::Chassis (M9018A) (chassis 1)::\nName: chassis1\nVISA address: PXI15::0::0::INSTR\n"
                + "Trigger 0 routing: Bus Segment 2 to Bus Segment 1\nTrigger 4 routing: Bus Segment 1 to Bus Segment 2\n"
                + "Trigger 5 routing: Bus Segment 2 to Bus Segment 1\n", chassis.ToString());
            Assert.Contains("Redefines External Trigger to 5\nRedefines ALC Trigger to 4\n", chassis.Sources[1].ToString());
            Assert.Contains("External Trigger retained default value\n", chassis.Sources[0].ToString());
            Assert.Contains("AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_5);", chassis.Sources[1].getSetupCode());
            // The sample has a single receiver, and it gets no role or trigger, so it generates no
            // setup code.
            Assert.Contains("No roles or triggers defined", chassis.Receivers[0].ToString());
            Assert.Equal("", chassis.Receivers[0].getSetupCode());
            Assert.Contains("Defines trigger 0\n", chassis.References[0].ToString());
            Assert.Contains("AgM9300TriggerEnum.AgM9300TriggerPXITrigger0;\nchassis1_m9300A_REF1.Apply();", chassis.References[0].getSetupCode());
        }

        [Fact]
        public void TestWaveform_PlaysOnTheReferenceTriggerAndStops()
        {
            VirtualChassis chassis = Configured();
            VirtualSource source = chassis.Sources[0];
            VirtualReference reference = chassis.References[0];
            // Playing before SetupDevice throws, so both the source and the reference are set up
            // before the transcript starts.
            Assert.Equal("Source driver not initialized.", Assert.Throws<Exception>(() => source.playWaveform()).Message);
            source.SetupDevice(new ResponseLogger());
            reference.SetupDevice(new ResponseLogger());

            // Each line is cut after its first ": ", which drops the device prefix so only the
            // action text is compared.
            var lines = Ui.Transcript(() =>
            {
                source.playWaveform();
                source.playWaveform();
                reference.generateTrigger();
                source.stopWaveform();
            }).Select(l => l.Substring(l.IndexOf(": ") + 2)).ToList();

            // Each of the two play calls uploads the waveform again.
            Assert.Equal(2, lines.Count(l => l.StartsWith("upload anyname: 40 values at 50000000 Sa/s, RMS 0 dB, scale 0.5,")));
            Assert.Contains("play anyname (start AgM938xStartEventExternalTrigger, AgM938xModulationPlaybackModeContinuous)", lines);
            // The last two lines show the reference firing the trigger the source waits on,
            // followed by the stop.
            Assert.Equal(new[] { "trigger fired on AgM9300TriggerPXITrigger0", "stop" }, lines.Skip(lines.Count - 2));
        }

        [Fact]
        public void PrereqChecker_ComparesTheInstalledVersionsWithTheMinimums()
        {
            // With these versions every product meets its minimum. A Version test shows why
            // 16.3.17218.1 passes where 16.3.17218 fails below: equal leading parts, and the
            // longer version wins.
            Install("1.3", "1.3.1", "1.1", "16.3.17218.1");
            ResponseLogger logger = new ResponseLogger();
            PrereqChecker.SystemSupportsMinimumSoftware(logger);
            Assert.True(logger.Passed, logger.Log);

            Install("1.2.9", "1.2", "1.0.5", "16.3.17218");
            logger = new ResponseLogger();
            PrereqChecker.SystemSupportsMinimumSoftware(logger);
            Assert.False(logger.Passed);
            // Every product falls short, and each failure line starts with the product name
            // followed by " missing", in this order.
            Assert.Equal(new[] { "M9018A Chassis Driver", "M938x Source Driver", "M9391 Receiver Driver", "Agilent IO Libraries Suite" },
                logger.Log.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring(0, l.IndexOf(" missing"))));
        }

        /// <summary>
        /// Writes the Uninstall entries the checker reads; one from another publisher is ignored.
        /// </summary>
        private static void Install(string chassis, string source, string receiver, string ioLibraries)
        {
            // Passing false lets DeleteSubKeyTree do nothing when the key is absent, so the first
            // Install works on a fresh registry, and each call replaces the entries of the one
            // before.
            const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            Registry.LocalMachine.DeleteSubKeyTree(uninstall, false);
            string[,] entries = {
                { "Agilent Technologies", "Agilent M9018 PXIe Chassis", chassis },
                { "Agilent Technologies", "Agilent M938x", source },
                { "Agilent Technologies", "Agilent M9391", receiver },
                { "Agilent Technologies", "Agilent IO Libraries Suite 16.3", ioLibraries },
                { "Someone Else", "Agilent M938x", "99.0" },
            };
            // GetLength(0) counts the five rows, which are written as entry0 to entry4. The last
            // row has another publisher and a high version; the first set passes alongside it and
            // the second set still fails.
            for (int i = 0; i < entries.GetLength(0); i++)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(uninstall + @"\entry" + i))
                {
                    key.SetValue("Publisher", entries[i, 0]);
                    key.SetValue("DisplayName", entries[i, 1]);
                    key.SetValue("DisplayVersion", entries[i, 2]);
                }
            }
        }

        [Fact]
        public void Version_ComparesPartByPartAndLongerWinsATie()
        {
            Agilent.Autobot.Lib.Prereq.Version v = new Agilent.Autobot.Lib.Prereq.Version("1.10");
            Agilent.Autobot.Lib.Prereq.Version older = new Agilent.Autobot.Lib.Prereq.Version("1.9.5");
            Agilent.Autobot.Lib.Prereq.Version longer = new Agilent.Autobot.Lib.Prereq.Version("1.10.0");

            // The parts are compared as numbers, not text: 10 > 9 in the second part makes "1.10"
            // newer than "1.9.5".
            Assert.True(v > older && older < v && v >= older && older <= v);
            // "1.10.0" and "1.10" agree on every shared part, so the longer one is greater and
            // they are not equal.
            Assert.True(longer > v && !(v > longer) && longer >= v && !(longer <= v));
            Assert.True(v == new Agilent.Autobot.Lib.Prereq.Version("1.10") && v != longer && v.Equals(new Agilent.Autobot.Lib.Prereq.Version("1.10")));
            Assert.True(v >= new Agilent.Autobot.Lib.Prereq.Version("1.10") && !(v > new Agilent.Autobot.Lib.Prereq.Version("1.10")));
            // An empty part between the dots cannot be read as a number.
            Assert.Throws<FormatException>(() => new Agilent.Autobot.Lib.Prereq.Version("1..2"));
        }

        [Fact]
        public void PrereqSystemInformation_ReadsTheDmiDataOrSaysUnknown()
        {
            string dmi = Path.Combine(Path.GetTempPath(), "dmi" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dmi);
            // The files end in a newline, as sysfs files do. The searcher trims what it reads, so
            // only "2.4.1" reaches the result.
            File.WriteAllText(Path.Combine(dmi, "bios_version"), "2.4.1\n");
            File.WriteAllText(Path.Combine(dmi, "sys_vendor"), "Acme\n");
            File.WriteAllText(Path.Combine(dmi, "product_name"), "Rack PC 9\n");
            string manufacturer, model;
            try
            {
                Environment.SetEnvironmentVariable("WMI_DMI_PATH", dmi);
                Assert.Equal("2.4.1", PrereqSystemInformation.getPrimaryBiosVersionString());
                PrereqSystemInformation.getSystemString(out manufacturer, out model);
                Assert.Equal(new[] { "Acme", "Rack PC 9" }, new[] { manufacturer, model });

                // A folder that does not exist leaves both WMI classes with no instance, and each
                // value falls back to "Unknown".
                Environment.SetEnvironmentVariable("WMI_DMI_PATH", Path.Combine(dmi, "missing"));
                Assert.Equal("Unknown", PrereqSystemInformation.getPrimaryBiosVersionString());
                PrereqSystemInformation.getSystemString(out manufacturer, out model);
                Assert.Equal(new[] { "Unknown", "Unknown" }, new[] { manufacturer, model });
            }
            finally
            {
                // Clearing the variable in finally puts later tests back on the default DMI folder
                // even if an assertion fails.
                Environment.SetEnvironmentVariable("WMI_DMI_PATH", null);
            }
        }

        [Fact]
        public void VisaException_NamesTheStatusCode()
        {
            Environment.SetEnvironmentVariable("AGVISA32_RESOURCES", Sample);
            ResourceManager rm = new ResourceManager();
            // The module is looked up in the sample list, which has no chassis 99.
            VisaException missing = Assert.Throws<VisaException>(() => rm.getModule("PXI99::0::0::INSTR"));
            rm.Close();

            Assert.Equal("Error: VI_ERROR_RSRC_NFOUND", missing.Message);
            Assert.Equal(VisaException.VI_ERROR_RSRC_NFOUND, missing.errorId);
            // A code with no known name still gives a message, "Unknown Error".
            Assert.Equal("Error: Unknown Error", new VisaException(-5).Message);
        }

        [Fact]
        public void Example_SetsUpAndClosesTheSampleChassis()
        {
            Environment.SetEnvironmentVariable("AGVISA32_RESOURCES", Sample);

            var lines = Ui.Transcript(Example.ExampleMethod);

            // The example's first driver call opens the chassis, and its last call closes it.
            Assert.Equal("M9018A PXI15::0::0::INSTR: session opened (id query True, reset False, options \"\")", lines.First());
            Assert.Contains("M9018A PXI15::0::0::INSTR: trigger 4 routed AgM9018TrigBus1To2", lines);
            Assert.Equal("M9018A PXI15::0::0::INSTR: session closed", lines.Last());
        }
    }
}
