using System;
using System.Collections.Generic;
using System.Text;
using Agilent.AgM9018.Interop;
using System.Linq;

namespace Agilent.Autobot.Lib
{
    /// <summary>
    /// This class represents a AgM9018 PXI chassis and its modules.
    /// </summary>
    public class VirtualChassis : IVirtualDevice
    {
        /// <summary>
        /// The chassis module itself, assigned by VirtualChassisBuilder; name, VISA address,
        /// validation and driver initialization all read it.
        /// </summary>
        public VirtualModule identity = null;
        private VirtualSlot _slots;
        /// <summary>
        /// Created unopened; only setupChassisDriver initializes it, and closeChassisDriver closes
        /// it only if initialized.
        /// </summary>
        private Agilent.AgM9018.Interop.AgM9018 chassisDriver = new Agilent.AgM9018.Interop.AgM9018();
        /// <summary>
        /// Indexed [segment, trigger]: segment 0 covers slots 1–6, 1 covers 7–12, 2 covers 13–18; a
        /// non-null entry is the module that owns that segment of that trigger line.
        /// </summary>
        private VirtualModule[,] triggerBusReservation= new VirtualModule[3,8];
        /// <summary>
        /// One routing value per trigger line, filled only by ApplyTriggerReservationToSettings;
        /// until then every entry is the enum default, IsolateAll.
        /// </summary>
        private TriggerBusEnum[] triggerBusSettings = new TriggerBusEnum[8];

        private List<VirtualSource> sources = new List<VirtualSource>();
        private List<VirtualReceiver> receivers = new List<VirtualReceiver>();
        private List<VirtualReference> references = new List<VirtualReference>();

        public VirtualChassis()
        {
            _slots = new VirtualSlot();
        }

        public VirtualSlot slots
        {
            get { return _slots; }
        }

        /// <summary>
        /// Returns the live array, so a caller that writes to it changes the chassis's own
        /// reservations.
        /// </summary>
        public VirtualModule[,] TriggerBusReservation
        {
            get { return triggerBusReservation; }
        }

        public TriggerBusEnum[] TriggerBusSettings
        {
            get { return triggerBusSettings; }
        }

        public List<VirtualSource> Sources
        {
            get
            {
                return sources;
            }
        }

        public List<VirtualReceiver> Receivers
        {
            get
            {
                return receivers;
            }
        }

        public List<VirtualReference> References 
        {
            get
            {
                return references;
            }
        }
        /// <summary>
        /// Yields "chassis" plus the chassis number (e.g. "chassis2"), or plain "chassis" before an
        /// identity is assigned; it prefixes log lines and generated setup code.
        /// </summary>
        public string name
        {
            get
            {
                return identity != null ? "chassis" + identity.chassisNumber : "chassis";
            }
        }

        /// <summary>
        /// Rebuilds all eight routing settings from the current reservation table; this must follow
        /// every reservation step, as the last call in ConfigureChassis does.
        /// </summary>
        private void ApplyTriggerReservationToSettings()
        {
            for(int i = 0; i < 8; i++)
            {
                triggerBusSettings[i] = getTriggerBusSettingFromReservation(i);
            }
        }

        /// <summary>
        /// Derives a line's routing from which segments share an owner. If all three segments share
        /// an owner, the owner's home segment picks the three-segment route. If only segments 0 and
        /// 1 share an owner, the route runs between segments 1 and 2; if only segments 1 and 2
        /// share one, it runs between segments 2 and 3. Example: [0]=A in slot 3, [1]=A, [2]=null
        /// gives C1to2.
        /// </summary>
        private TriggerBusEnum getTriggerBusSettingFromReservation(int trigger)
        {
            if (trigger > 7 || trigger < 0) throw new Exception("trigger number invalid");
            // All three equal and null means nobody reserved the line.
            if(triggerBusReservation[0,trigger] == triggerBusReservation[1,trigger]
                && triggerBusReservation[1,trigger] == triggerBusReservation[2,trigger])
            {
                if(triggerBusReservation[0,trigger] == null)
                {
                    return TriggerBusEnum.IsolateAll;
                }
                switch(getHomeTriggerBusNumber(triggerBusReservation[0,trigger]))
                {
                    case 0:
                        return TriggerBusEnum.C1to2to3;
                    case 1:
                        return TriggerBusEnum.C2to1and3;
                    case 2:
                        return TriggerBusEnum.C3to2to1;
                    default:
                        throw new Exception("Invalid trigger bus.");
                }
            }
            // Covers a partial claim over segments 0–1; an owner homed on segment 2 cannot produce
            // this and throws.
            if(triggerBusReservation[0, trigger] == triggerBusReservation[1, trigger])
            {
                if (triggerBusReservation[0, trigger] == null)
                {
                    return TriggerBusEnum.IsolateAll;
                }
                switch (getHomeTriggerBusNumber(triggerBusReservation[0, trigger]))
                {
                    case 0:
                        return TriggerBusEnum.C1to2;
                    case 1:
                        return TriggerBusEnum.C2to1;
                    default:
                        throw new Exception("Invalid trigger bus config.");
                }
            }
            // Covers a partial claim over segments 1–2; an owner homed on segment 0 throws.
            if(triggerBusReservation[1, trigger] == triggerBusReservation[2, trigger])
            {
                if (triggerBusReservation[1, trigger] == null)
                {
                    return TriggerBusEnum.IsolateAll;
                }
                switch (getHomeTriggerBusNumber(triggerBusReservation[1, trigger]))
                {
                    case 1:
                        return TriggerBusEnum.C2to3;
                    case 2:
                        return TriggerBusEnum.C3to2;
                    default:
                        throw new Exception("Invalid trigger bus config.");
                }
            }
            // No two adjacent segments share an owner here: if the outer segments differ, or
            // segment 0 is null, each claim stays local and the line is isolated. Only when
            // segments 0 and 2 share a non-null owner across a different segment 1 does the method
            // throw.
            if (triggerBusReservation[0, trigger] != triggerBusReservation[2, trigger] || triggerBusReservation[0, trigger] == null)
            {
                return TriggerBusEnum.IsolateAll;
            }
            throw new Exception("Invalid trigger bus config.");
        }

        /// <summary>
        /// Lists sources, then receivers, then references; the chassis itself is not included.
        /// </summary>
        public List<IVirtualDevice> GetAllDevices()
        {
            List<IVirtualDevice> returnList = new List<IVirtualDevice>();
            returnList.AddRange(sources);
            returnList.AddRange(receivers);
            returnList.AddRange(references);
            return returnList;
        }

        /// <summary>
        /// Scans slots 1–18 for known module groupings and rebuilds the three lists from scratch,
        /// numbering each kind from 1 (e.g. "chassis1_M9381A_VSG1"). Reads past slot 18 (up to
        /// index 21) go through VirtualSlot, which returns null for unset slots.
        /// </summary>
        public void IdentifyDevices()
        {
            sources.Clear();
            receivers.Clear();
            references.Clear();

            int vsgCount = 1;
            int vsaCount = 1;
            int referenceCount = 1;
            for (int index = 1; index <= 18; index++)
            {
                // A source is a modulator at i, an RF output at i+2 and a synthesizer at i+3; slot
                // i+1 is not examined. Adding 3 plus the loop's increment resumes at i+4.
                if (Identifier.isAgModulator(_slots[index]) && Identifier.isAgRFOutput(_slots[index + 2]) && Identifier.isAgSynthesizer(_slots[index + 3]))
                {
                    sources.Add(new VirtualSource("chassis" + identity.chassisNumber + "_M9381A_VSG" + vsgCount++, this, _slots[index], _slots[index + 2], _slots[index + 3]));
                    index += 3;
                }
                else if (Identifier.isAgSynthesizer(_slots[index]) && Identifier.isAgDownconverter(_slots[index + 1]) && Identifier.isAgDigitizer(_slots[index + 2]))
                {
                    receivers.Add(new VirtualReceiver("chassis" + identity.chassisNumber + "_M9391A_VSA" + vsaCount++, this, _slots[index], _slots[index + 1], _slots[index + 2]));
                    index += 2;
                }
                else if (Identifier.isAgSynthesizer(_slots[index + 1]) && Identifier.isAgDownconverter(_slots[index]) && Identifier.isAgDigitizer(_slots[index + 2]))
                {
                    receivers.Add(new VirtualReceiver("chassis" + identity.chassisNumber + "_M9391A_VSA" + vsaCount++, this, _slots[index + 1], _slots[index], _slots[index + 2]));
                    index += 2;
                }
                else if (Identifier.isAgSynthesizer(_slots[index + 1]) && Identifier.isAgDownconverter(_slots[index + 2]) && Identifier.isAgDigitizer(_slots[index]))
                {
                    receivers.Add(new VirtualReceiver("chassis" + identity.chassisNumber + "_M9391A_VSA" + vsaCount++, this, _slots[index + 1], _slots[index + 2], _slots[index]));
                    index += 2;
                }
                else if (Identifier.isAgSynthesizer(_slots[index + 2]) && Identifier.isAgDownconverter(_slots[index + 1]) && Identifier.isAgDigitizer(_slots[index]))
                {
                    receivers.Add(new VirtualReceiver("chassis" + identity.chassisNumber + "_M9391A_VSA" + vsaCount++, this, _slots[index + 2], _slots[index + 1], _slots[index]));
                    index += 2;
                }
                else if (Identifier.isAgReference(_slots[index]))
                {
                    references.Add(new VirtualReference("chassis" + identity.chassisNumber + "_m9300A_REF" + referenceCount++, this, _slots[index]));
                }
            }
        }

        /// <summary>
        /// Runs both checks independently, so a log can carry both failures; applyReferenceTrigger
        /// depends on the slot-10 reference this checks for.
        /// </summary>
        public void ChassisPreConfigureValidation(ResponseLogger logger)
        {
            if (GetSlot10Ref() == null)
            {
                logger.MarkAsFailed();
                logger.Append("No M9300A Reference in slot 10\n");
            }
            if (!Identifier.isAgChassis(identity))
            {
                logger.MarkAsFailed();
                logger.Append("Invalid chassis\n");
            }
        }

        public void ConfigureChassis()
        {
            applyReceiverTriggers();
            applySourceTriggers();
            applyReferenceTrigger();
            ApplyTriggerReservationToSettings();
        }

        /// <summary>
        /// Takes effect only with two or more receivers; roles go to the first four in list order.
        /// Trigger 1 is reserved from the master's digitizer segment to the last receiver's, and
        /// triggers 2–4 from each other receiver back to the master. These reservations overwrite
        /// without checking whether the lines are open.
        /// </summary>
        private void applyReceiverTriggers()
        {
            if(receivers.Count > 1)
            {
                VirtualReceiver r1 = receivers[0];
                VirtualReceiver r2 = receivers[1];
                VirtualReceiver r3 = receivers.Count > 2 ? receivers[2] : null;
                VirtualReceiver r4 = receivers.Count > 3 ? receivers[3] : null;
                VirtualReceiver lastRec;
                if (r4 != null) lastRec = r4;
                else if (r3 != null) lastRec = r3;
                else lastRec = r2;

                r1.Position = VirtualReceiver.ReceiverRole.Master;
                r2.Position = VirtualReceiver.ReceiverRole.Channel2;
                if (r3 != null) r3.Position = VirtualReceiver.ReceiverRole.Channel3;
                if (r4 != null) r4.Position = VirtualReceiver.ReceiverRole.Channel4;
                reserveTriggerBusPath(1, getHomeTriggerBusNumber(r1.Digitizer), getHomeTriggerBusNumber(lastRec.Digitizer), r1.Digitizer);
                //Other Receiver ExtTrigs
                reserveTriggerBusPath(2, getHomeTriggerBusNumber(r2.Digitizer), getHomeTriggerBusNumber(r1.Digitizer), r2.Digitizer);
                if (r3 != null) reserveTriggerBusPath(3, getHomeTriggerBusNumber(r3.Digitizer), getHomeTriggerBusNumber(r1.Digitizer), r3.Digitizer);
                if (r4 != null) reserveTriggerBusPath(4, getHomeTriggerBusNumber(r4.Digitizer), getHomeTriggerBusNumber(r1.Digitizer), r4.Digitizer);
            }
        }

        /// <summary>
        /// For each source, two paths are placed: synthesizer to modulator (external trigger
        /// input), then modulator to RF output (ALC hold). Each tries the source's default line
        /// first, then searches 7 down to 0 for an open line, and throws if none is found. Each
        /// chosen path is reserved before the next search, so later sources see earlier claims.
        /// </summary>
        private void applySourceTriggers()
        {
            foreach (VirtualSource source in sources)
            {
                if(isTriggerBusPathOpen(VirtualSource.DEFAULT_EXT_TRIG_INPUT, getHomeTriggerBusNumber(source.Synthesizer), getHomeTriggerBusNumber(source.Modulator)))
                {
                    source.ExtTrigInput = VirtualSource.DEFAULT_EXT_TRIG_INPUT;
                }
                else
                {
                    bool foundAValidTrigger = false;
                    for (int trigger = 7; trigger >= 0;trigger--)
                    {
                        if (isTriggerBusPathOpen(trigger, getHomeTriggerBusNumber(source.Synthesizer), getHomeTriggerBusNumber(source.Modulator)))
                        {
                            source.ExtTrigInput = trigger;
                            foundAValidTrigger = true;
                            break;
                        }
                    }
                    if (!foundAValidTrigger) throw new Exception("Could not find a valid trigger for M9381A");
                }
                // The synthesizer owns this path, which is what
                // getTriggerBusSettingFromReservation uses as its home segment.
                reserveTriggerBusPath(source.ExtTrigInput, getHomeTriggerBusNumber(source.Synthesizer), getHomeTriggerBusNumber(source.Modulator), source.Synthesizer);

                if (isTriggerBusPathOpen(VirtualSource.DEFAULT_ALC_HOLD_TRIG, getHomeTriggerBusNumber(source.Modulator), getHomeTriggerBusNumber(source.RfOutput)))
                {
                    source.AlcHoldTrig = VirtualSource.DEFAULT_ALC_HOLD_TRIG;
                }
                else
                {
                    bool foundAValidTrigger = false;
                    for (int trigger = 7; trigger >= 0; trigger--)
                    {
                        if (isTriggerBusPathOpen(trigger, getHomeTriggerBusNumber(source.Modulator), getHomeTriggerBusNumber(source.RfOutput)))
                        {
                            source.AlcHoldTrig = trigger;
                            foundAValidTrigger = true;
                            break;
                        }
                    }
                    if (!foundAValidTrigger) throw new Exception("Could not find a valid trigger for M9381A.");
                }
                reserveTriggerBusPath(source.AlcHoldTrig, getHomeTriggerBusNumber(source.Modulator), getHomeTriggerBusNumber(source.RfOutput), source.Modulator);
            }
        }

        /// <summary>
        /// Returns the first reference module in slot 10, or null if there is none.
        /// </summary>
        public VirtualReference GetSlot10Ref()
        {
            VirtualReference returnValue = null;
            foreach (VirtualReference reference in references)
            {
                if (reference.Reference.slotNumber == 10)
                {
                    returnValue = reference;
                    break;
                }
            }
            return returnValue;
        }

        private void applyReferenceTrigger()
        {
            if (sources.Count > 1)
            {
                VirtualReference reference = GetSlot10Ref();
                reference.UseBackplaneExtTrig = false;
                for(int trigger = 0; trigger < 8;trigger++)
                {
                    bool isPathClear = true;
                    foreach (VirtualSource source in sources)
                    {
                        if (!isTriggerBusPathOpen(trigger, getHomeTriggerBusNumber(reference.Reference),
                            getHomeTriggerBusNumber(source.Modulator)))
                        {
                            isPathClear = false;
                            break;
                        }
                    }
                    if (isPathClear)
                    {
                        reference.BackplaneExtTrig = trigger;
                        reference.UseBackplaneExtTrig = true;
                        foreach (VirtualSource source in sources)
                        {
                            reserveTriggerBusPath(trigger, getHomeTriggerBusNumber(reference.Reference), getHomeTriggerBusNumber(source.Modulator), reference.Reference);
                            source.ReferenceListenTrig = trigger;
                            source.UseReferenceListenTrig = true;
                        }
                        break;
                    }
                }
                if (!reference.UseBackplaneExtTrig) throw new Exception("Could not find a valid trigger for M9300A to all M9381A.");
            }
        }

        /// <summary>
        /// Maps a slot to its bus segment: 1–6 → 0, 7–12 → 1, 13–18 → 2 (e.g. slot 14 → 2); any
        /// other slot number throws.
        /// </summary>
        private int getHomeTriggerBusNumber(VirtualModule module)
        {
            if (module.slotNumber >= 1 && module.slotNumber <= 6) return 0;
            if (module.slotNumber >= 7 && module.slotNumber <= 12) return 1;
            if (module.slotNumber >= 13 && module.slotNumber <= 18) return 2;
            throw new Exception("Invalid slot number");
        }

        /// <summary>
        /// A path spans every segment between the two endpoints inclusive, so home 0 to dest 2
        /// requires segments 0, 1 and 2 to be free on that line; equal endpoints check just one
        /// segment.
        /// </summary>
        private bool isTriggerBusPathOpen(int trigger, int home_bus, int dest_bus)
        {
            int busStart = Math.Min(home_bus, dest_bus);
            int busEnd = Math.Max(home_bus, dest_bus);

            for(int busdex = busStart; busdex <= busEnd; busdex++)
            {
                if (triggerBusReservation[busdex, trigger] != null) return false;
            }
            return true;
        }

        /// <summary>
        /// Marks every segment in the span as owned by the module, overwriting any existing owner;
        /// callers check with isTriggerBusPathOpen first when they need the line free.
        /// </summary>
        private void reserveTriggerBusPath(int trigger, int home_bus, int dest_bus, VirtualModule module)
        {
            int busStart = Math.Min(home_bus, dest_bus);
            int busEnd = Math.Max(home_bus, dest_bus);
            for (int busdex = busStart; busdex <= busEnd; busdex++)
            {
                triggerBusReservation[busdex, trigger] = module;
            }
        }

        /// <summary>
        /// Enum values name which segments are joined and which one drives, with segment index 0
        /// shown as "1"; C2to1and3 means segment 2 drives both 1 and 3.
        /// </summary>
        public enum TriggerBusEnum { IsolateAll, C1to2, C1to2to3, C2to3, C2to1, C2to1and3, C3to2, C3to2to1 }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(string.Format("::Chassis (M9018A) (chassis {0})::\n", identity != null ? identity.chassisNumber.ToString() : "Unknown"));
            builder.Append("Name: ").Append(name).Append("\n");
            builder.Append("VISA address: ").Append(GetVisaAddress()).Append("\n");

            // Isolated lines are omitted, so an unconfigured chassis prints no routing lines.
            for (int trigger = 0; trigger < 8; trigger++)
            {
                TriggerBusEnum triggerBus = triggerBusSettings[trigger];
                if (triggerBus != TriggerBusEnum.IsolateAll)
                {
                    builder.Append(string.Format("Trigger {0} routing: {1}\n", trigger, getTriggerBusString(triggerBus)));
                }
            }

            return builder.ToString();
        }

        public string GetVisaAddress()
        {
            if (identity != null) return identity.deviceAddress;
            return null;
        }

        public string GetChassisPrintout()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Chassis: ");
            if (identity != null)
            {
                builder.Append(identity.modelName);
            }
            else
            {
                builder.Append("Unknown");
            }
            builder.Append("\n");
            // Empty slots still print as "slot n: " with nothing after the colon.
            for (int slotIndex = 1; slotIndex <= 18; slotIndex++)
            {
                builder.Append("slot ").Append(slotIndex).Append(": ");
                VirtualModule module = this._slots[slotIndex];
                if (module != null)
                {
                    builder.Append(module.modelName);
                }
                builder.Append("\n");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Hooks this chassis's driver setup, self-test and close into the shared event sets, so a
        /// single raise of each event reaches every subscribed device.
        /// </summary>
        public void subscribeToEvents(VirtualDeviceDelegates virtualDeviceDelegates)
        {
            virtualDeviceDelegates.SetupDevice += setupChassisDriver;
            virtualDeviceDelegates.RunSelfTest += selfTestChassisDriver;
            virtualDeviceDelegates.CloseDevice += closeChassisDriver;
        }

        public void SetupDevice( ResponseLogger drl )
        {
            setupChassisDriver( drl );
        }

        /// <summary>
        /// Keeps reading the driver's error queue until it returns 0, logging each non-zero entry
        /// and marking the log failed; the loop does nothing when the driver isn't initialized.
        /// </summary>
        public void ErrorQuery( ResponseLogger output )
        {
            if (chassisDriver.Initialized)
            {
                int returnValue = -1;
                string message = string.Empty;
                do
                {
                    chassisDriver.Utility.ErrorQuery( ref returnValue, ref message );
                    if (returnValue != 0)
                    {
                        output.Append( string.Format( "{2} ErrorQuery returned {0}: {1}\n", returnValue, message, name ) );
                        output.MarkAsFailed();
                    }
                } while (returnValue != 0);
            }
        }

        /// <summary>
        /// Returns early once the driver is initialized, so the trigger connections are sent only
        /// on the first successful setup and later setting changes are not pushed. Any exception
        /// from initialization or connection is logged against the chassis name rather than thrown.
        /// </summary>
        private void setupChassisDriver( ResponseLogger output )
        {
            try
            {
                if (chassisDriver.Initialized)
                {
                    return;
                }
                chassisDriver.Initialize(identity.deviceAddress, true, false, null);
                ErrorQuery( output );
                for (int trigger = 0; trigger < 8; trigger++)
                {
                    // All eight lines are written, so isolated lines are actively set to
                    // IsolateAll as well.
                    chassisDriver.TriggerBus.Connect(trigger, translate(triggerBusSettings[trigger]));
                }
            }
            catch (System.Exception e)
            {
                output.Append(string.Format("{1} Error: {0}\n", e.Message, name));
                output.MarkAsFailed();
            }
        }

        /// <summary>
        /// Emits one C# statement per routed line, e.g. "chassis1.TriggerBus.Connect(1,
        /// AgM9018TrigBusEnum.AgM9018TrigBus1To2);"; isolated lines produce nothing.
        /// </summary>
        public string getSetupCode()
        {
            StringBuilder setup = new StringBuilder();
            for (int trigger = 0; trigger < 8; trigger++)
            {
                if (triggerBusSettings[trigger] != TriggerBusEnum.IsolateAll)
                {
                    setup.Append(name).Append(".TriggerBus.Connect(").Append(trigger).Append(", AgM9018TrigBusEnum.AgM9018TrigBus");
                    setup.Append(getFinishingString(triggerBusSettings[trigger])).Append(");\n");
                }
            }
            return setup.ToString();
        }

        /// <summary>
        /// Returns the suffix appended to "AgM9018TrigBus" in generated code, matching the driver
        /// enum member names used by translate.
        /// </summary>
        private string getFinishingString(TriggerBusEnum triggerBus)
        {
            switch(triggerBus)
            {
                case TriggerBusEnum.IsolateAll:
                    return "IsolateAll";
                case TriggerBusEnum.C1to2:
                    return "1To2";
                case TriggerBusEnum.C1to2to3:
                    return "1To2To3";
                case TriggerBusEnum.C2to1:
                    return "2To1";
                case TriggerBusEnum.C2to1and3:
                    return "2To1And3";
                case TriggerBusEnum.C2to3:
                    return "2To3";
                case TriggerBusEnum.C3to2:
                    return "3To2";
                case TriggerBusEnum.C3to2to1:
                    return "3To2To1";
            }
            throw new Exception("Invalid trigger bus enum");
        }

        /// <summary>
        /// One-to-one mapping onto the driver's routing enum; any value outside the eight throws.
        /// </summary>
        private Agilent.AgM9018.Interop.AgM9018TrigBusEnum translate(TriggerBusEnum original)
        {
            switch (original)
            {
                case TriggerBusEnum.IsolateAll:
                    return AgM9018TrigBusEnum.AgM9018TrigBusIsolateAll;
                case TriggerBusEnum.C1to2:
                    return AgM9018TrigBusEnum.AgM9018TrigBus1To2;
                case TriggerBusEnum.C1to2to3:
                    return AgM9018TrigBusEnum.AgM9018TrigBus1To2To3;
                case TriggerBusEnum.C2to1:
                    return AgM9018TrigBusEnum.AgM9018TrigBus2To1;
                case TriggerBusEnum.C2to1and3:
                    return AgM9018TrigBusEnum.AgM9018TrigBus2To1And3;
                case TriggerBusEnum.C2to3:
                    return AgM9018TrigBusEnum.AgM9018TrigBus2To3;
                case TriggerBusEnum.C3to2:
                    return AgM9018TrigBusEnum.AgM9018TrigBus3To2;
                case TriggerBusEnum.C3to2to1:
                    return AgM9018TrigBusEnum.AgM9018TrigBus3To2To1;
            }
            throw new Exception("Invalid trigger bus enum");
        }

        /// <summary>
        /// Throws rather than logs when the driver isn't open, so setup must have succeeded first.
        /// The overall result goes on one line, followed by each queued self-test error as "; (0xN)
        /// message" while the driver reports a non-zero error count.
        /// </summary>
        private void selfTestChassisDriver( ResponseLogger output )
        {
            if (!chassisDriver.Initialized)
            {
                throw new Exception("Chassis driver is not initialized");
            }

            int returnValue = 0;
            string message = string.Empty;
            chassisDriver.Utility.SelfTest( ref returnValue, ref message );
            output.Append( string.Format( "{2} Self Test Results: (0x{0:X}) {1}", returnValue, message, name ) );
            if (returnValue != 0)
            {
                output.MarkAsFailed();
            }

            while (chassisDriver.System.SelfTestErrorCount>0)
            {
                chassisDriver.System.SelfTestErrorQuery( ref returnValue, ref message );
                output.Append( string.Format( "; (0x{0:X}) {1}", returnValue, message ) );
            }

            output.Append( "\n" );
        }

        public void CloseDevice()
        {
            closeChassisDriver();
        }

        private void closeChassisDriver()
        {
            if (chassisDriver.Initialized)
            {
                chassisDriver.Close();
            }
        }

        /// <summary>
        /// Human-readable form for ToString; unlike translate, unknown values yield "Unknown"
        /// instead of throwing.
        /// </summary>
        private string getTriggerBusString(TriggerBusEnum triggerBus)
        {
            switch (triggerBus)
            {
                case TriggerBusEnum.C1to2:
                    return "Bus Segment 1 to Bus Segment 2";
                case TriggerBusEnum.C1to2to3:
                    return "Bus Segment 1 to Bus Segment 2 to Bus Segment 3";
                case TriggerBusEnum.C2to1:
                    return "Bus Segment 2 to Bus Segment 1";
                case TriggerBusEnum.C2to1and3:
                    return "Bus Segment 2 to Bus Segment 1 and Bus Segment 3";
                case TriggerBusEnum.C2to3:
                    return "Bus Segment 2 to Bus Segment 3";
                case TriggerBusEnum.C3to2:
                    return "Bus Segment 3 to Bus Segment 2";
                case TriggerBusEnum.C3to2to1:
                    return "Bus Segment 3 to Bus Segment 2 to Bus Segment 1";
                case TriggerBusEnum.IsolateAll:
                    return "Isolate All Bus Segments";
                default:
                    return "Unknown";

            }
        }
    }
}
