/*
 * Groups a synthesizer, downconverter and digitizer module into one receiver run through a single
 * AgM9391 driver session, opened on the three modules' addresses joined together. VirtualChassis
 * builds these in IdentifyDevices and sets Position while reserving trigger lines. ToString
 * reports which trigger line that role defines. Setup, self-test and close run either through the
 * event sets subscribed to in subscribeToEvents or through the public wrappers.
 */
using System;
using Agilent.AgM9391.Interop;
using System.Text;

namespace Agilent.Autobot.Lib
{
    public class VirtualReceiver : IVirtualDevice
    {
        protected string name;
        protected VirtualModule synthesizer;
        protected VirtualModule downConverter;
        protected VirtualModule digitizer;
        public enum ReceiverRole {Unassigned, Master, Channel2, Channel3, Channel4};
        /// <summary>
        /// Set by VirtualChassis.applyReceiverTriggers: Master owns trigger 1, and Channel2–4 own
        /// triggers 2–4. It stays Unassigned when the chassis holds fewer than two receivers.
        /// </summary>
        public ReceiverRole Position = ReceiverRole.Unassigned;
        private Agilent.AgM9391.Interop.AgM9391 receiverDriver = new Agilent.AgM9391.Interop.AgM9391();

        public VirtualReceiver( string name, VirtualChassis chassis, VirtualModule Synthesizer, VirtualModule DownConverter, VirtualModule Digitizer)
        {
            this.name = name;
            this.synthesizer = Synthesizer;
            this.downConverter = DownConverter;
            this.digitizer = Digitizer;
        }

        public VirtualModule Synthesizer
        {
            get { return this.synthesizer; }
        }

        public VirtualModule DownConverter
        {
            get { return this.downConverter; }
        }

        public VirtualModule Digitizer
        {
            get { return this.digitizer; }
        }

        /// <summary>
        /// The slot range is the lowest to highest of the three modules' slots, whatever their
        /// order, e.g. synthesizer 5, downconverter 6, digitizer 4 gives "slots 4-6"; the chassis
        /// number is taken from the synthesizer.
        /// </summary>
        public override string ToString()
        {
            int firstSlot = Math.Min(synthesizer.slotNumber, Math.Min(downConverter.slotNumber, digitizer.slotNumber));
            int lastSlot = Math.Max(synthesizer.slotNumber, Math.Max(downConverter.slotNumber, digitizer.slotNumber));
            StringBuilder builder = new StringBuilder(string.Format("::Receiver (M9391A): chassis {0}, slots {1}-{2}::\n", synthesizer.chassisNumber, firstSlot, lastSlot));
            builder.Append("Name: ").Append(this.name).Append("\n");
            builder.Append("VISA address: ").Append(GetVisaAddress()).Append("\n");

            if(this.Position != ReceiverRole.Unassigned)
            {
                builder.Append("Receiver assigned role of ");
                switch (this.Position)
                {
                    case ReceiverRole.Master:
                        builder.Append("Master\nDefines trigger 1\n");
                        break;
                    case ReceiverRole.Channel2:
                        builder.Append("Slave 1\nDefines trigger 2\n");
                        break;
                    case ReceiverRole.Channel3:
                        builder.Append("Slave 2\nDefines trigger 3\n");
                        break;
                    case ReceiverRole.Channel4:
                        builder.Append("Slave 3\nDefines trigger 4\n");
                        break;
                }
            }
            else builder.Append("No roles or triggers defined\n");

            return builder.ToString();
        }

        public string GetVisaAddress()
        {
            // Joins the three addresses with ';' in synthesizer, downconverter, digitizer order;
            // setupReceiver passes this string to the driver.
            return string.Format("{0};{1};{2}", synthesizer.deviceAddress, downConverter.deviceAddress, digitizer.deviceAddress);
        }

        public void subscribeToEvents(VirtualDeviceDelegates virtualDeviceDelegates)
        {
            virtualDeviceDelegates.SetupDevice += setupReceiver;
            virtualDeviceDelegates.RunSelfTest += selfTestReceiver;
            virtualDeviceDelegates.CloseDevice += closeReceiver;
        }

        public void SetupDevice(ResponseLogger drl)
        {
            setupReceiver(drl);
        }

        /// <summary>
        /// Drains the driver's error queue until it reports 0, logging and failing on each non-zero
        /// entry; it is skipped when the driver isn't open.
        /// </summary>
        public void ErrorQuery(ResponseLogger output)
        {
            if (receiverDriver.Initialized)
            {
                int returnValue = -1;
                string message = string.Empty;
                do
                {
                    receiverDriver.Utility.ErrorQuery(ref returnValue, ref message);
                    if (returnValue != 0)
                    {
                        output.Append(string.Format("{2} ErrorQuery returned {0}: {1}\n", returnValue, message, name));
                        output.MarkAsFailed();
                    }
                } while (returnValue != 0);
            }
        }
        /// <summary>
        /// Opens the driver once and skips if already initialized; failures are logged against the
        /// receiver name rather than thrown.
        /// </summary>
        private void setupReceiver(ResponseLogger output)
        {
            try
            {
                if (receiverDriver.Initialized)
                {
                    return;
                }
                receiverDriver.Initialize(GetVisaAddress(), true, true, null);
                ErrorQuery(output);
            }
            catch (System.Exception e)
            {
                output.Append(string.Format("{1} Error: {0}\n", e.Message, name));
                output.MarkAsFailed();
            }
        }

        /// <summary>
        /// Throws if setup hasn't opened the driver; a non-zero self-test code marks the log
        /// failed.
        /// </summary>
        private void selfTestReceiver(ResponseLogger output)
        {
            if (!receiverDriver.Initialized)
            {
                throw new Exception("Receiver driver not initialized");
            }

            int returnValue = 0;
            string message = string.Empty;
            receiverDriver.Utility.SelfTest(ref returnValue, ref message);
            output.Append(string.Format("{2} Self Test Results: (0x{0:X}) {1}\n", returnValue, message, name));
            if (returnValue != 0)
            {
                output.MarkAsFailed();
            }
        }

        public void CloseDevice()
        {
            closeReceiver();
        }

        private void closeReceiver()
        {
            if (receiverDriver.Initialized)
            {
                receiverDriver.Close();
            }
        }

        /// <summary>
        /// Receivers contribute no generated setup code.
        /// </summary>
        public string getSetupCode()
        {
            return String.Empty;
        }
    }
}
