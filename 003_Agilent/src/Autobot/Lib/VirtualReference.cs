using System;
using System.Text;
using Ivi.Driver.Interop;

namespace Agilent.Autobot.Lib
{
    /// <summary>
    /// VirtualReference is a concrete implementation of IVirtualDevice.  It represents a Reference device.
    /// <br />
    /// This class is instantiated and used to construct a virtual representation of a VirtualChassis by
    /// a VirtualChassisBuilder object.
    /// <br />
    /// </summary>
    public class VirtualReference : IVirtualDevice
    {
        protected string name;
        /// <summary>
        /// Backplane line number; only read when UseBackplaneExtTrig is set, and must be 0 to 7 or
        /// setup fails.
        /// </summary>
        public int BackplaneExtTrig;
        public bool UseBackplaneExtTrig = false;

        protected VirtualModule reference;

        // internal reference to instrument driver
        private Agilent.AgM9300.Interop.IAgM9300Ex referenceDriver = new Agilent.AgM9300.Interop.AgM9300();

        /// <summary>
        /// Public constructor for VirtualReference.
        /// </summary>
        /// <param name="name">Name of the Reference.</param>
        /// <param name="chassis">VirtualChassis that this VirtualReference is part of.</param>
        /// <param name="Reference">VirtualModule that represents the instrument described by this VirtualReference.</param>
        public VirtualReference(string name, VirtualChassis chassis, VirtualModule Reference)
        {
            this.name = name;
            this.reference = Reference;
        }


        /// <summary>
        /// The module record, whose slot number decides which trigger bus segment the reference
        /// sits on.
        /// </summary>
        public VirtualModule Reference
        {
            get { return this.reference; }
        }


        /// <summary>
        /// Human readable dump of this Reference.
        /// </summary>
        public override string ToString()
        {
            StringBuilder output = new StringBuilder();

            // Throws if the reference module was passed as null.
            output.Append(String.Format("::Reference (M9300A): chassis {0}, slot {1}::\n", reference.chassisNumber, reference.slotNumber));
            output.Append("Name: ").Append(name).Append("\n");
            output.Append("VISA address: ").Append(reference.deviceAddress).Append("\n");

            if (UseBackplaneExtTrig)
            {
                output.Append(String.Format("Defines trigger {0}\n", BackplaneExtTrig));

            }
            else
            {
                output.Append("No Triggers\n");
            }
            
            return output.ToString();
        }

        /// <summary>
        /// Gets the VISA address of this Reference.
        /// </summary>
        /// <returns>VISA address of this Reference.</returns>
        public String GetVisaAddress()
        {
            return reference.deviceAddress;
        }

        /// <summary>
        /// Subscribes this Reference to events originating from VirtualChassis.SetupDevice,
        /// VirtualChassis.RunSelfTest, and VirtualChassis.CloseDevice.  Required for valid driver communication.
        /// </summary>
        /// <param name="virtualDeviceDelegates">Delegates that control this Reference's driver access.</param>
        public void subscribeToEvents(VirtualDeviceDelegates virtualDeviceDelegates)
        {
            // The self test and close handlers both expect the driver to have been set up first,
            // so setup must be raised before the other two.
            virtualDeviceDelegates.SetupDevice += this.setupReferenceDriver;
            virtualDeviceDelegates.RunSelfTest += this.selfTestReferenceDriver;
            virtualDeviceDelegates.CloseDevice += this.closeReferenceDriver;
        }

        /// <summary>
        /// Setup device.
        /// </summary>
        /// <param name="drl">ResponseLogger that will hold all debug strings returned by the driver.</param>
        public void SetupDevice(ResponseLogger drl)
        {
            setupReferenceDriver(drl);
        }

        /// <summary>
        /// Driver Error Query.
        /// </summary>
        /// <param name="output">StringBuilder that will hold all debug strings returned by the driver.</param>
        public void ErrorQuery(ResponseLogger output)
        {
            // Drains the driver's error queue: keeps querying until a zero code comes back,
            // logging and failing for each nonzero entry.
            if (this.referenceDriver.Initialized)
            {
                int errCode = -1;
                string errMessage = string.Empty;

                do
                {
                    this.referenceDriver.Utility.ErrorQuery(ref errCode, ref errMessage);
                    if (errCode != 0)
                    {
                        output.Append(string.Format("{2} ErrorQuery returned {0}: {1}\n", errCode, errMessage, this.name));
                        output.MarkAsFailed();
                    }

                } while (errCode != 0);
            }
        }


        /// <summary>
        /// Initializes and sets up the previously subscribed Reference driver.
        /// </summary>
        /// <param name="output">StringBuilder that will hold all debug strings returned by the driver.</param>
        private void setupReferenceDriver(ResponseLogger output)
        {
            try
            {
                // A second setup call leaves an open session and its trigger routing untouched.
                if (this.referenceDriver.Initialized)
                {
                    return;
                }
                
                //setup Reference drivers
                this.referenceDriver.Initialize(reference.deviceAddress, true, true, null);
                // Errors from initialization are logged before the trigger is programmed, so a
                // failed open still shows the driver's own messages.
                ErrorQuery(output);

                if (UseBackplaneExtTrig)
                {
                    // An out of range trigger number throws here and lands in the catch below,
                    // marking the setup failed instead of escaping.
                    referenceDriver.ReferenceBase2.ProgrammableOutputTrigger2.Destination = getTriggerEnum(BackplaneExtTrig);
                    referenceDriver.Apply();
                }

            }

            catch (Exception e)
            {
                output.Append(String.Format("{1} Error: {0}\n", e.Message, this.name));
                output.MarkAsFailed();
            }
        }

        /// <summary>
        /// Builds source text mirroring setupReferenceDriver plus a trigger generation; the line
        /// number is appended after the PXITrigger prefix, so 3 gives AgM9300TriggerPXITrigger3.
        /// Empty when the backplane trigger is off.
        /// </summary>
        public string getSetupCode()
        {
            StringBuilder output = new StringBuilder();

            if (UseBackplaneExtTrig)
            {
                output.Append("//define trigger to VSGs for ").Append(name).Append("\n");
                output.Append(name).Append(".ReferenceBase2.ProgrammableOutputTrigger2.Destination = \n\tAgM9300TriggerEnum.AgM9300TriggerPXITrigger");
                output.Append(BackplaneExtTrig).Append(";\n");
                output.Append(name).Append(".Apply();\n");
                output.Append(name).Append(".ReferenceBase2.ProgrammableOutputTrigger2.GenerateTrigger();\n");
            }

            return output.ToString();
        }

        public void generateTrigger()
        {
            if (UseBackplaneExtTrig)
            {
                // Fires on the driver's open session, so setup must have run first.
                referenceDriver.ReferenceBase2.ProgrammableOutputTrigger2.GenerateTrigger();
            }
        }

        /// <summary>
        /// Performs self test on the previously subscribed Reference driver.
        /// </summary>
        /// <param name="output">StringBuilder that will hold all debug strings returned by the driver.</param>
        /// <exception cref="System.Exception">
        /// Thrown when the Reference driver is not initialized.
        /// </exception>
        private void selfTestReferenceDriver(ResponseLogger output)
        {
            if (!this.referenceDriver.Initialized)
            {
                // Unlike setup, this throws rather than logging, so the event raiser sees the
                // failure.
                throw new Exception("Reference driver not initialized");
            }

            int selfTestResult = 0;
            string selfTestMessage = string.Empty;
            this.referenceDriver.Utility.SelfTest(ref selfTestResult, ref selfTestMessage);
            // Result is shown in hex; any nonzero value marks the run failed.
            output.Append(String.Format("{2} Self Test Results: (0x{0:X}) {1}\n", selfTestResult, selfTestMessage, this.name));
            if (selfTestResult != 0)
            {
                output.MarkAsFailed();
            }
        }

        /// <summary>
        /// Closes the previously subscribed Reference driver.
        /// </summary>
        /// <exception cref="System.Exception">
        /// Any unhandled exceptions that are encountered will be given to the caller.
        /// </exception>
        public void CloseDevice()
        {
            closeReferenceDriver();
        }

        private void closeReferenceDriver()
        {
            //close up our referenceDriver
            if (this.referenceDriver.Initialized)
            {
                // Closing an uninitialized driver is skipped, so repeated close calls are
                // harmless.
                this.referenceDriver.Close();
            }

        }

        //Used to return the Reference constant that corresponds to the integer passed in.
        private Agilent.AgM9300.Interop.AgM9300TriggerEnum getTriggerEnum(int i)
        {
            // Only lines 0 to 7 map to a backplane trigger; anything else throws.
            switch (i)
            {
                case 0:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger0;
                case 1:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger1;
                case 2:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger2;
                case 3:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger3;
                case 4:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger4;
                case 5:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger5;
                case 6:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger6;
                case 7:
                    return Agilent.AgM9300.Interop.AgM9300TriggerEnum.AgM9300TriggerPXITrigger7;
                default:
                    throw new Exception("invalid trigger number");
            }
        }
    }


}
