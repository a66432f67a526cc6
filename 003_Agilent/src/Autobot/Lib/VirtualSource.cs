/*
 * Drives a signal source made of modulator, RF output and synthesizer modules through one AgM938x
 * driver instance. subscribeToEvents attaches private setup, self-test and close handlers to
 * VirtualDeviceDelegates events. Setup must initialize the driver before playWaveform,
 * stopWaveform or self-test can run, because they check its Initialized flag. Trigger fields are
 * read at setup: values equal to their defaults are left alone, others become PXI resource hints,
 * and the optional reference trigger configures the external trigger. getSetupCode emits the
 * matching calls as C# text for the source's name.
 */
using System;
using System.Linq;
using System.Text;
using Enum = Agilent.AgM938x.Interop;

namespace Agilent.Autobot.Lib
{
    public class VirtualSource : IVirtualDevice
    {
        /// <summary>
        /// Default trigger line numbers. A field equal to its default produces no hint in setup, in
        /// the code text or in the description.
        /// </summary>
        public const int DEFAULT_EXT_TRIG_INPUT = 6;
        public const int DEFAULT_ALC_HOLD_TRIG = 7;
        /// <summary>
        /// Fixed waveform name; playWaveform removes it before uploading, so each call replaces the
        /// previous waveform.
        /// </summary>
        private const string ARB_REFERENCE_NAME = "anyname";

        protected string name;
        protected VirtualModule modulator;
        protected VirtualModule rfOutput;
        protected VirtualModule synthesizer;

        /// <summary>
        /// One driver per source, created with the object; its Initialized flag gates every
        /// operation below.
        /// </summary>
        private Agilent.AgM938x.Interop.IAgM938x sourceDriver = new Agilent.AgM938x.Interop.AgM938x();  // driver for logging errors

        public int ExtTrigInput = DEFAULT_EXT_TRIG_INPUT;
        public int AlcHoldTrig = DEFAULT_ALC_HOLD_TRIG;

        /// <summary>
        /// ReferenceListenTrig is read only when this flag is true, and setup accepts only values
        /// from 0 to 7.
        /// </summary>
        public bool UseReferenceListenTrig = false;
        public int ReferenceListenTrig;

        public VirtualSource(string name, VirtualChassis chassis, VirtualModule Modulator, VirtualModule RfOutput, VirtualModule Synthesizer)
        {
            this.name = name;
            this.modulator = Modulator;
            this.rfOutput = RfOutput;
            this.synthesizer = Synthesizer;
        }

        public VirtualModule Modulator
        {
            get { return modulator; }
        }

        public VirtualModule RfOutput
        {
            get { return rfOutput; }
        }

        public VirtualModule Synthesizer
        {
            get { return synthesizer; }
        }

        public override string ToString()
        {
            // The header takes the chassis and first slot from the modulator and the last slot
            // from the synthesizer. For example, it reads chassis 1, slots 2-4 when those modules
            // sit in slots 2 and 4.
            StringBuilder str = new StringBuilder(string.Format("::Source (M9381A): chassis {0}, slots {1}-{2}::\n", modulator.chassisNumber, modulator.slotNumber, synthesizer.slotNumber));

            str.Append("Name: ").Append(name).Append("\n");
            str.Append("VISA address: ").Append(GetVisaAddress()).Append("\n");

            // Hints
            bool default_hint = ExtTrigInput == VirtualSource.DEFAULT_EXT_TRIG_INPUT;
            if (!default_hint)
                str.Append(string.Format("Redefines External Trigger to {0}\n", ExtTrigInput));
            else
                str.Append("External Trigger retained default value\n");

            default_hint = AlcHoldTrig == VirtualSource.DEFAULT_ALC_HOLD_TRIG;
            if (!default_hint)
                str.Append(string.Format("Redefines ALC Trigger to {0}\n", AlcHoldTrig));
            else
                str.Append("ALC Trigger retained default value\n");

            return str.ToString();
        }

        public string GetVisaAddress()
        {
            // Joins the three module addresses with semicolons in the order modulator, RF output,
            // synthesizer; setupSource passes this string to the driver's Initialize.
            return String.Format("{0};{1};{2}", modulator.deviceAddress, rfOutput.deviceAddress, synthesizer.deviceAddress);
        }

        /// <summary>
        /// Each call adds another set of handlers, so subscribing twice runs self-test and close
        /// twice per event; setup is guarded by its Initialized check.
        /// </summary>
        public void subscribeToEvents(VirtualDeviceDelegates virtualDeviceDelegates)
        {
            virtualDeviceDelegates.SetupDevice += setupSource;
            virtualDeviceDelegates.RunSelfTest += selfTestSource;
            virtualDeviceDelegates.CloseDevice += closeSource;
        }

        /// <summary>
        /// Trigger numbers are appended as text, so ExtTrigInput 3 yields the member ending in
        /// TTL_TRIGGER_3. The emitted calls mirror the ones setupSource makes on the driver.
        /// </summary>
        public string getSetupCode()
        {
            StringBuilder str = new StringBuilder();

            // hints
            bool default_hint = ExtTrigInput == VirtualSource.DEFAULT_EXT_TRIG_INPUT;
            if (!default_hint)
            {
                str.Append("//Redefine EXTERNAL TRIGGER for ").Append(name).Append("\n");
                str.Append(name).Append(".System.PXIResources.AddHint(\"M9301A\", \"M9311A\", \"EXTERNAL TRIGGER\",\n");
                str.Append("\tAgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTTL_TRIGGER,\n");
                str.Append("\tAgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_").Append(ExtTrigInput).Append(");\n");
            }

            default_hint = AlcHoldTrig == VirtualSource.DEFAULT_ALC_HOLD_TRIG;
            if (!default_hint)
            {
                str.Append("//Redefine ALC TRIGGER for ").Append(name).Append("\n");
                str.Append(name).Append(".System.PXIResources.AddHint(\"M9311A\", \"M9310A\", \"ALC TRIGGER\",\n");
                str.Append("\tAgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTTL_TRIGGER,\n");
                str.Append("\tAgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_").Append(AlcHoldTrig).Append(");\n");
            }

            // We use a custom configuration for the external reference trigger
            if (UseReferenceListenTrig)
            {
                str.Append("//Define trigger from reference for ").Append(name).Append("\n");
                str.Append(name).Append(".Triggers.ExternalTrigger.Configure(true, 0.01, 0.5, AgM938xTriggerSlopeEnum.AgM938xTriggerSlopePositive,\n");
                str.Append("\tAgM938xTriggerEnum.AgM938xTriggerPXITrigger").Append(ReferenceListenTrig).Append(", AgM938xTriggerTerminationEnum.AgM938xTriggerTermination50Ohm, 10000,\n");
                str.Append("\tAgM938xTimeoutModeEnum.AgM938xTimeoutModeTimeoutAbort);\n");
                str.Append(name).Append(".Triggers.ExternalTrigger.Source = AgM938xTriggerEnum.AgM938xTriggerPXITrigger").Append(ReferenceListenTrig).Append(";\n");
            }

            return str.ToString();
        }

		public void playWaveform()
		{
            if (!sourceDriver.Initialized)
            {
                throw new System.Exception("Source driver not initialized.");
            }

            // Builds 40 samples: indices 1, 3, ..., 19 hold 1.0, and every other index, including
            // the whole tail from 20 to 39, holds 0.0.
            double[] iq = new double[40];
			int num_alternating = 20;
			int i;
			for (i = 0; i < num_alternating; ++i)
			{
				if ((i % 2) == 1)
					iq[i] = +1.0f;
				else
					iq[i] = 0.0f;
			}
			for (i = num_alternating; i < iq.Length; ++i)
				iq[i] = 0.0f;

            // The steps run in this order: ALC off, waveform removed and re-uploaded, continuous
            // playback selected, RF configured and output enabled, modulation enabled, then
            // playback started.
            sourceDriver.ALC.Enabled = false;

            sourceDriver.Modulation.IQ.RemoveArb(ARB_REFERENCE_NAME);

            sourceDriver.Modulation.IQ.UploadArbDoubles(ARB_REFERENCE_NAME, ref iq, 50000000, 0, 0.5);
            sourceDriver.Modulation.PlaybackMode = Agilent.AgM938x.Interop.AgM938xModulationPlaybackModeEnum.AgM938xModulationPlaybackModeContinuous;

            sourceDriver.RF.Configure(1000000000, 0);
            sourceDriver.RF.ConfigureOutput(true, Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum.AgM938xOutputPulseModeNotPulsed);

            sourceDriver.Modulation.Enabled = true;

            // Use external trigger to start playback, instead of immediately
            if (UseReferenceListenTrig)
            {
                // With the reference trigger, playback waits for the external trigger configured
                // in setupSource; otherwise it starts at once.
                sourceDriver.Modulation.PlayArb(ARB_REFERENCE_NAME, Agilent.AgM938x.Interop.AgM938xStartEventEnum.AgM938xStartEventExternalTrigger);
            }
            else
            {
                sourceDriver.Modulation.PlayArb(ARB_REFERENCE_NAME, Agilent.AgM938x.Interop.AgM938xStartEventEnum.AgM938xStartEventImmediate);
            }
		}

        public void stopWaveform()
        {
            if (!sourceDriver.Initialized)
            {
                throw new System.Exception("Source driver not initialized.");
            }
            sourceDriver.Modulation.Stop();
        }

        /// <summary>
        /// Public entry point with the same effect as the SetupDevice event handler.
        /// </summary>
        public void SetupDevice(ResponseLogger drl)
        {
            setupSource(drl);
        }

        /// <summary>
        /// Drains the driver's error queue by repeating ErrorQuery until the code is 0. Each
        /// nonzero entry is appended with the source name and marks the logger failed. Nothing
        /// happens when the driver is not initialized.
        /// </summary>
        public void ErrorQuery(ResponseLogger output)
        {
            if (sourceDriver.Initialized)
            {
                int error_num = -1;
                string descr = String.Empty;

                // The loop body runs before the test, so the initial -1 never ends or skips the
                // loop.
                do
                {
                    sourceDriver.Utility.ErrorQuery(ref error_num, ref descr);
                    if (error_num != 0)
                    {
                        output.Append(String.Format("{2} ErrorQuery returned {0}: {1}\n", error_num, descr, name));
                        output.MarkAsFailed();
                    }

                } while (error_num != 0);
            }
            return;
        }

        /// <summary>
        /// Initializes the driver once, drains its error queue, then applies non-default hints and
        /// the optional reference trigger. Any exception, including an out-of-range trigger number
        /// from the mapping helpers, is caught, logged with the source name and marks the logger
        /// failed instead of propagating.
        /// </summary>
        private void setupSource(ResponseLogger output)
        {
            try
            {
                // A later call returns here whenever the driver reports Initialized, so changed
                // trigger fields are not applied again.
                if (sourceDriver.Initialized)
                {
                    // initialize only once
                    return;
                }

                sourceDriver.Initialize(this.GetVisaAddress(), true, true, null);
                // Errors queued by initialization are logged before any hint is applied.
                this.ErrorQuery(output);

                // Apply hints
                bool default_hint = ExtTrigInput == VirtualSource.DEFAULT_EXT_TRIG_INPUT;
                if (!default_hint)
                {
                    sourceDriver.System.PXIResources.AddHint("M9301A", "M9311A", "EXTERNAL TRIGGER",
                        Enum.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTTL_TRIGGER,
                        getPXIResourcesEnum(ExtTrigInput));
                }

                default_hint = AlcHoldTrig == VirtualSource.DEFAULT_ALC_HOLD_TRIG;
                if (!default_hint)
                {
                    sourceDriver.System.PXIResources.AddHint("M9311A", "M9310A", "ALC TRIGGER",
                        Enum.AgM938xPXIResourceTypeEnum.AgM938xPXIResourceTypeTTL_TRIGGER,
                        getPXIResourcesEnum(AlcHoldTrig));
                }

                // The same PXI trigger line is used both in Configure and as the Source.
                if (UseReferenceListenTrig)
                {
                    sourceDriver.Triggers.ExternalTrigger.Configure(true, 0.01, 0.5,
                        Enum.AgM938xTriggerSlopeEnum.AgM938xTriggerSlopePositive,
                        getTriggerEnum(ReferenceListenTrig),
                        Enum.AgM938xTriggerTerminationEnum.AgM938xTriggerTermination50Ohm,
                        10000, Enum.AgM938xTimeoutModeEnum.AgM938xTimeoutModeTimeoutAbort);

                    sourceDriver.Triggers.ExternalTrigger.Source = getTriggerEnum(ReferenceListenTrig);
                }

            }
            catch (Exception e)
            {
                output.Append(String.Format("{1} Error: {0}\n", e.Message, name));
                output.MarkAsFailed();
                return;
            }
        }

        /// <summary>
        /// Unlike setup, this throws when the driver is not initialized, and the exception reaches
        /// whoever raised the event. The result is always logged with the code in hex, so code 255
        /// prints as (0xFF), and any nonzero code marks the logger failed.
        /// </summary>
        private void selfTestSource(ResponseLogger output)
        {
            if (!sourceDriver.Initialized)
            {
                throw new System.Exception("Source driver not initialized.");
            }

            int code = 0;
            string message = String.Empty;
            sourceDriver.Utility.SelfTest(ref code, ref message);
            output.Append(String.Format("{2} Self Test Results: (0x{0:X}) {1}\n", code, message, name));

            if (code != 0)
            {
                // code = 0: pass
                output.MarkAsFailed();
            }
        }

        public void CloseDevice()
        {
            closeSource();
        }

        /// <summary>
        /// Does nothing when the driver was never initialized.
        /// </summary>
        private void closeSource()
        {
            if (sourceDriver.Initialized)
            {
                sourceDriver.Close();
            }
        }

        /// <summary>
        /// Maps 0 to 7 onto the matching TTL trigger member. Any other number, such as 8, throws,
        /// and setupSource catches and logs it.
        /// </summary>
        private static Enum.AgM938xPXIResourcesEnum getPXIResourcesEnum(int i)
        {
            switch (i)
            {
                case 0: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_0;
                case 1: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_1;
                case 2: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_2;
                case 3: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_3;
                case 4: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_4;
                case 5: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_5;
                case 6: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_6;
                case 7: return Enum.AgM938xPXIResourcesEnum.AgM938xPXIResourcesTTL_TRIGGER_7;
                default: throw new Exception("invalid trigger number");
            }
        }

        /// <summary>
        /// Same range rule as getPXIResourcesEnum, mapping onto the PXI trigger members instead.
        /// </summary>
        private static Enum.AgM938xTriggerEnum getTriggerEnum(int i)
        {
            switch (i)
            {
                case 0: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger0;
                case 1: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger1;
                case 2: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger2;
                case 3: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger3;
                case 4: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger4;
                case 5: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger5;
                case 6: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger6;
                case 7: return Enum.AgM938xTriggerEnum.AgM938xTriggerPXITrigger7;
                default: throw new Exception("invalid trigger number");
            }
        }
    }
}
