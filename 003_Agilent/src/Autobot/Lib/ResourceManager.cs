/*
 * Wraps a VISA default resource manager session. The constructor opens it, findResources lists the
 * resource strings that match a VISA expression, and getModule opens one resource briefly to read
 * its identity and PXI position into a VirtualModule. Every VISA call passes through
 * handleVisaReturnValue, which turns negative status codes into VisaException and prints positive
 * ones as warnings. Both query methods require an open session and release the handles they open
 * in finally blocks.
 */
using System;
using System.Text;

namespace Agilent.Autobot.Lib
{
    public class ResourceManager
    {
        /// <summary>
        /// VISA writes up to 256 characters into a text buffer it is given.
        /// </summary>
        private const int VISA_BUFFER_LENGTH = 256;

        /// <summary>
        /// Session handle filled by viOpenDefaultRM; it is only meaningful while is_open is true.
        /// </summary>
        protected int visa_rm;
        protected bool is_open = false;

        public ResourceManager()
        {
            Open();
        }

        public bool isOpen
        {
            get { return is_open; }
        }

        public void Open()
        {
            // Closing first releases any existing session, so calling Open twice does not leave
            // the earlier handle open.
            Close();
            handleVisaReturnValue(AgVisa32.viOpenDefaultRM(out visa_rm));
            // This is set only after the open call returns without throwing, so a failed open
            // leaves the manager closed.
            is_open = true;
        }

        public void Close()
        {
            if (is_open)
            {
                // If viClose reports an error, the exception escapes before is_open is cleared, so
                // the manager still counts as open.
                handleVisaReturnValue(AgVisa32.viClose(visa_rm));
                is_open = false;
            }
        }

        /// <summary>
        /// Finds all resources that satisfy the given expression.
        /// </summary>
        public string[] findResources(string expression)
        {
            throwErrorIfNotOpen();

            int visa_findlist = 0;
            int visa_retcnt = 0;
            int visaret;
            
            StringBuilder desc = new StringBuilder(VISA_BUFFER_LENGTH);

            // find resources will throw errors if (1) VISA library is not present on the system or
            // (2) it is present but does not yet support TCP/IP LAN connections
            if ((visaret = AgVisa32.viFindRsrc(visa_rm, expression, out visa_findlist, out visa_retcnt, desc)) != 0)
            {
                // No match is returned as an empty array rather than an exception. Any other
                // negative status throws, and a positive warning is printed and the search
                // continues.
                if (visaret == VisaException.VI_ERROR_RSRC_NFOUND)
                {
                    return new string[0];
                }
                handleVisaReturnValue(visaret);
            }

            // viFindRsrc has already written the first match into desc and the total count into
            // visa_retcnt; the rest come one at a time from viFindNext. For a count of 3, desc
            // fills index 0 and the loop fills indices 1 and 2.
            string[] retval = new string[visa_retcnt];

            try
            {
                if (visa_retcnt > 0)
                {
                    retval[0] = desc.ToString();
                    visa_retcnt -= 1;

                    for (int n = 1; visa_retcnt > 0; ++n)
                    {
                        // The buffer is reused, so it is cleared before each call.
                        desc.Clear();
                        handleVisaReturnValue(AgVisa32.viFindNext(visa_findlist, desc));
                        retval[n] = desc.ToString();
                        visa_retcnt -= 1;
                    }
                }
            }
            finally
            {
                // The find list is closed even when viFindNext throws; an error from this close
                // would replace an exception already in flight.
                handleVisaReturnValue(AgVisa32.viClose(visa_findlist));
            }

            return retval;
        }

        /// <summary>
        /// Return the PXI module representing the device indicated with its visa address.
        /// </summary>
        public VirtualModule getModule(string device_address)
        {
            throwErrorIfNotOpen();

            int resource = 0;
            short manufacturerId, modelCode, chassisNumber, slotNumber;
            StringBuilder manufacturerName = new StringBuilder(VISA_BUFFER_LENGTH);
            StringBuilder modelName = new StringBuilder(VISA_BUFFER_LENGTH);

            // create the resource
            handleVisaReturnValue(AgVisa32.viOpen(visa_rm, device_address, AgVisa32.VI_NULL, 2000, out resource));

            // Each attribute query throws on a negative status, and the finally block closes the
            // resource on every path.
            try
            {
                // query manufacturer id
                handleVisaReturnValue(AgVisa32.viGetAttribute(resource, AgVisa32.VI_ATTR_MANF_ID, out manufacturerId));

                // query manufacturer name
                handleVisaReturnValue(AgVisa32.viGetAttribute(resource, AgVisa32.VI_ATTR_MANF_NAME, manufacturerName));

                // query model code
                handleVisaReturnValue(AgVisa32.viGetAttribute(resource, AgVisa32.VI_ATTR_MODEL_CODE, out modelCode));

                // query module model
                handleVisaReturnValue(AgVisa32.viGetAttribute(resource, AgVisa32.VI_ATTR_MODEL_NAME, modelName));

                // query chassis
                handleVisaReturnValue(AgVisa32.viGetAttribute(resource, AgVisa32.VI_ATTR_PXI_CHASSIS, out chassisNumber));

                // query slot
                handleVisaReturnValue(AgVisa32.viGetAttribute(resource, AgVisa32.VI_ATTR_SLOT, out slotNumber));
                
                // The return value is built before the finally block runs, so a failing close
                // still turns a successful query into an exception.
                return new VirtualModule(device_address, manufacturerName.ToString(), manufacturerId, modelName.ToString(), modelCode, chassisNumber, slotNumber);
            }
            finally
            {
                // close the resource
                handleVisaReturnValue(AgVisa32.viClose(resource));
            }
        }

        /// <summary>
        /// VISA status convention: zero is success, negative values are errors and positive values
        /// are completion or warning codes.
        /// </summary>
        protected void handleVisaReturnValue(int value)
        {
            if (value < 0)
            {
                throw new VisaException(value);
            }
            else if (value > 0)
            {
                System.Console.WriteLine("Warning: {0}", VisaException.getWarningString(value));
            }
        }

        protected void throwErrorIfNotOpen()
        {
            if (!is_open)
            {
                throw new System.Exception("ResourceManager not open");
            }
        }
    }
}
