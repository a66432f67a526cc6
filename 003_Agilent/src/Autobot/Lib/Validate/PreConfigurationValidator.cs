/*
 * Checks a set of chassis before configuration. Each chassis runs its own validation into the
 * shared logger, and then sources and receivers are each required to sit in at most one chassis.
 */
using System.Linq;

namespace Agilent.Autobot.Lib.Validate
{
    public class PreConfigurationValidator
    {
        private VirtualChassis[] chassisArray;

        public PreConfigurationValidator(VirtualChassis[] chassisArray)
        {
            this.chassisArray = chassisArray;
        }

        public void Validate(ResponseLogger logger)
        {
            bool foundSourceChassis = false;
            bool foundReceiverChassis = false;

            // An absent or empty array fails outright, and no per-chassis checks run.
            if (chassisArray == null || chassisArray.Length == 0)
            {
                logger.Append("No chassis found\n");
                logger.MarkAsFailed();
            }
            else
            {
                foreach (VirtualChassis vc in chassisArray)
                {
                    vc.ChassisPreConfigureValidation(logger);

                    // The first chassis with sources is accepted and each later one adds a
                    // message, so three chassis with sources yield two messages.
                    if (vc.Sources.Count > 0)
                    {
                        if (foundSourceChassis)
                        {
                            logger.MarkAsFailed();
                            logger.Append("All VSGs must be confined to one chassis\n");
                        }
                        else
                        {
                            foundSourceChassis = true;
                        }
                    }

                    // Receivers follow the same rule but are tracked separately, so sources and
                    // receivers may share a chassis or use different ones.
                    if (vc.Receivers.Count > 0)
                    {
                        if (foundReceiverChassis)
                        {
                            logger.MarkAsFailed();
                            logger.Append("All VSAs must be confined to one chassis\n");
                        }
                        else
                        {
                            foundReceiverChassis = true;
                        }
                    }
                }
            }
        }
    }
}
