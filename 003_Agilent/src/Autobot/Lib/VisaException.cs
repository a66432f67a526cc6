/*
 * Wraps a numeric VISA status code in an exception and turns it into readable text. The
 * constructor stores the code and errorId returns it unchanged. Message builds its text by passing
 * the same code through the getErrorString lookup. The two static lookups map known error and
 * warning codes to their VISA constant names and can be called without an exception, for example
 * to describe a status before deciding whether to throw.
 */
using System;
using System.Management;

namespace Agilent.Autobot.Lib
{
    public class VisaException : Exception
    {
        /// <summary>
        /// Status of a search or open that finds no resource; ResourceManager reads it as "none".
        /// </summary>
        public const int VI_ERROR_RSRC_NFOUND = -1073807343;

        /// <summary>
        /// The status code this exception reports; the constructor sets it once, and both Message
        /// and errorId read it.
        /// </summary>
        protected int error_number;

        /// <summary>
        /// Accepts any int; a code that is missing from the lookup table is still kept, and Message
        /// shows it as an unknown error.
        /// </summary>
        public VisaException(int error_number)
        {
            this.error_number = error_number;
        }

        /// <summary>
        /// Prefixes the lookup result, so new VisaException(-1073807339).Message is "Error:
        /// VI_ERROR_TMO", and an unlisted code gives "Error: Unknown Error"; the constructor passes
        /// no message to the base Exception, so this override supplies all of the text.
        /// </summary>
        public override String Message
        {
            get
            {
                return "Error: " + getErrorString(error_number);
            }
        }

        /// <summary>
        /// Returns the raw code rather than its name, so callers can compare it with constants such
        /// as VI_ERROR_RSRC_NFOUND; because it is virtual, a subclass may report a different id.
        /// </summary>
        public virtual int errorId
        {
            get
            {
                return error_number;
            }
        }

        /// <summary>
        /// Maps one status code to the name of its VISA error constant through a constant switch;
        /// zero maps to "None", and anything not listed, including the positive warning codes,
        /// falls to the default.
        /// </summary>
        public static String getErrorString(int error_number)
        {
            switch (error_number)
            {
                case 0: return "None";

                case -1073807312: return "VI_ERROR_ABORT";
                case -1073807300: return "VI_ERROR_ALLOC";
                case -1073807253: return "VI_ERROR_ASRL_FRAMING";
                case -1073807252: return "VI_ERROR_ASRL_OVERRUN";
                case -1073807254: return "VI_ERROR_ASRL_PARITY";
                case -1073807329: return "VI_ERROR_ATTR_READONLY";
                case -1073807304: return "VI_ERROR_BERR";
                case -1073807338: return "VI_ERROR_CLOSING_FAILED";
                case -1073807194: return "VI_ERROR_CONN_LOST";
                case -1073807199: return "VI_ERROR_FILE_ACCESS";
                case -1073807198: return "VI_ERROR_FILE_IO";
                case -1073807320: return "VI_ERROR_HNDLR_NINSTALLED";
                case -1073807303: return "VI_ERROR_IN_PROGRESS";
                case -1073807305: return "VI_ERROR_INP_PROT_VIOL";
                case -1073807195: return "VI_ERROR_INTF_NUM_NCONFIG";
                case -1073807256: return "VI_ERROR_INTR_PENDING";
                case -1073807341: return "VI_ERROR_INV_ACC_MODE";
                case -1073807327: return "VI_ERROR_INV_ACCESS_KEY";
                case -1073807318: return "VI_ERROR_INV_CONTEXT";
                case -1073807333: return "VI_ERROR_INV_DEGREE";
                case -1073807322: return "VI_ERROR_INV_EVENT";
                case -1073807344: return "VI_ERROR_INV_EXPR";
                case -1073807297: return "VI_ERROR_INV_FMT";
                case -1073807319: return "VI_ERROR_INV_HNDLR_REF";
                case -1073807332: return "VI_ERROR_INV_JOB_ID";
                case -1073807229: return "VI_ERROR_INV_LENGTH";
                case -1073807200: return "VI_ERROR_INV_LINE";
                case -1073807328: return "VI_ERROR_INV_LOCK_TYPE";
                case -1073807299: return "VI_ERROR_INV_MASK";
                case -1073807321: return "VI_ERROR_INV_MECH";
                case -1073807215: return "VI_ERROR_INV_MODE";
                // Two VISA names share this one code, so the text names both instead of choosing
                // one.
                case -1073807346: return "VI_ERROR_INV_OBJECT or VI_ERROR_INV_SESSION";
                case -1073807279: return "VI_ERROR_INV_OFFSET";
                case -1073807240: return "VI_ERROR_INV_PARAMETER";
                case -1073807239: return "VI_ERROR_INV_PROT";
                case -1073807342: return "VI_ERROR_INV_RSRC_NAME";
                case -1073807302: return "VI_ERROR_INV_SETUP";
                case -1073807237: return "VI_ERROR_INV_SIZE";
                case -1073807282: return "VI_ERROR_INV_SPACE";
                case -1073807278: return "VI_ERROR_INV_WIDTH";
                case -1073807298: return "VI_ERROR_IO";
                case -1073807202: return "VI_ERROR_LIBRARY_NFOUND";
                case -1073807294: return "VI_ERROR_LINE_IN_USE";
                case -1073807193: return "VI_ERROR_MACHINE_NAVAIL";
                case -1073807203: return "VI_ERROR_MEM_NSHARED";
                case -1073807264: return "VI_ERROR_NCIC";
                case -1073807313: return "VI_ERROR_NENABLED";
                case -1073807231: return "VI_ERROR_NIMPL_OPER";
                case -1073807265: return "VI_ERROR_NLISTENERS";
                case -1073807192: return "VI_ERROR_NPERMISSION";
                case -1073807248: return "VI_ERROR_NSUP_ALIGN_OFFSET";
                case -1073807331: return "VI_ERROR_NSUP_ATTR";
                case -1073807330: return "VI_ERROR_NSUP_ATTR_STATE";
                case -1073807295: return "VI_ERROR_NSUP_FMT";
                case -1073807201: return "VI_ERROR_NSUP_INTR";
                case -1073807197: return "VI_ERROR_NSUP_LINE";
                case -1073807196: return "VI_ERROR_NSUP_MECH";
                case -1073807290: return "VI_ERROR_NSUP_MODE";
                case -1073807276: return "VI_ERROR_NSUP_OFFSET";
                case -1073807257: return "VI_ERROR_NSUP_OPER";
                case -1073807275: return "VI_ERROR_NSUP_VAR_WIDTH";
                case -1073807242: return "VI_ERROR_NSUP_WIDTH";
                case -1073807263: return "VI_ERROR_NSYS_CNTLR";
                case -1073807306: return "VI_ERROR_OUTP_PROT_VIOL";
                case -1073807301: return "VI_ERROR_QUEUE_ERROR";
                case -1073807315: return "VI_ERROR_QUEUE_OVERFLOW";
                case -1073807307: return "VI_ERROR_RAW_RD_PROT_VIOL";
                case -1073807308: return "VI_ERROR_RAW_WR_PROT_VIOL";
                case -1073807271: return "VI_ERROR_RESP_PENDING";
                case -1073807246: return "VI_ERROR_RSRC_BUSY";
                case -1073807345: return "VI_ERROR_RSRC_LOCKED";
                // Same value as the VI_ERROR_RSRC_NFOUND constant above, so that status prints
                // under that name.
                case -1073807343: return "VI_ERROR_RSRC_NFOUND";
                case -1073807204: return "VI_ERROR_SESN_NLOCKED";
                case -1073807286: return "VI_ERROR_SRQ_NOCCURRED";
                case -1073807360: return "VI_ERROR_SYSTEM_ERROR";
                case -1073807339: return "VI_ERROR_TMO";
                case -1073807250: return "VI_ERROR_TRIG_NMAPPED";
                case -1073807247: return "VI_ERROR_USER_BUF";
                case -1073807232: return "VI_ERROR_WINDOW_MAPPED";
                case -1073807273: return "VI_ERROR_WINDOW_NMAPPED";

                // Fallback for every code not matched above, so the lookup always returns a string
                // and never throws.
                default: return "Unknown Error";
            }
        }

        /// <summary>
        /// Counterpart lookup for positive warning codes; Message never calls it, so a
        /// VisaException built from a warning code prints "Error: Unknown Error".
        /// </summary>
        public static String getWarningString(int warning_number)
        {
            switch (warning_number)
            {
                case 0: return "None";
                case 1073676407: return "VI_WARN_CONFIG_NLOADED";
                case 1073676457: return "VI_WARN_EXT_FUNC_NIMPL";
                case 1073676418: return "VI_WARN_NULL_OBJECT";
                case 1073676420: return "VI_WARN_NSUP_ATTR_STATE";
                case 1073676424: return "VI_WARN_NSUP_BUF";
                case 1073676300: return "VI_WARN_QUEUE_OVERFLOW";
                case 1073676421: return "VI_WARN_UNKNOWN_STATUS";
                // Any code outside zero and these seven warnings, error codes included, ends up
                // here.
                default: return "Unknown Warning";
            }
        }
    }
}
