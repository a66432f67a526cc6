/*
 * Builds the chassis models from the PXI instrument resources the resource manager finds, grouping
 * each module by its chassis number. A sorted dictionary keyed by chassis number returns the
 * chassis ordered by number. The manager is closed in a finally block even if enumeration throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace Agilent.Autobot.Lib
{
    public class VirtualChassisBuilder
    {
        public static VirtualChassis[] VirtualizePxiDevices()
        {
            ResourceManager rm = null;
            SortedDictionary<int, VirtualChassis> chassisDictionary = new SortedDictionary<int, VirtualChassis>();
            try
            {
                rm = new ResourceManager();
                string[] resourceStrings = rm.findResources("PXI?*INSTR");
                foreach (string resourceString in resourceStrings)
                {
                    VirtualModule module = rm.getModule(resourceString);
                    addToChassisList(chassisDictionary, module);
                }
                
            }
            finally
            {
                if (rm != null && rm.isOpen)
                {
                    rm.Close();
                }
            }
            
            return chassisDictionary.Values.ToArray();
        }
        /// <summary>
        /// Creates a chassis the first time a chassis number appears. A module with slot -1 becomes
        /// the chassis identity only if Identifier recognizes it as a chassis; any other module is
        /// stored in its slot, replacing an earlier entry.
        /// </summary>
        public static void addToChassisList(SortedDictionary<int, VirtualChassis> chassisDictionary, VirtualModule module)
        {
            VirtualChassis chassis;
            try
            {
                chassis = chassisDictionary[module.chassisNumber];
            }
            catch (KeyNotFoundException)
            {
                chassis = new VirtualChassis();
                chassisDictionary[module.chassisNumber] = chassis;
            }

            if (module.slotNumber != -1)
            {
                chassis.slots[module.slotNumber] = module;
            }
            else
            {
                if (Identifier.isAgChassis(module))
                {
                    chassis.identity = module;
                }
            }
        }
    }
}
