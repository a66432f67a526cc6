/*
 * Models a chassis trigger bus as three six-slot segments of eight lines, so trigger routing can
 * be checked without hardware. Callers first register listeners with ModuleListensToTrigger, which
 * files each module under its slot's segment and the given line. GetModulesThatWillHear then takes
 * a sending module and line, reads that line's TriggerBusSettings entry from the chassis, and
 * gathers listeners from each segment the setting lets the sender reach. A query sees only
 * listeners registered before it, so all registration must come first. Slots outside 1 to 18 throw
 * in both methods.
 */
using System;
using System.Collections.Generic;

namespace Agilent.Autobot.Lib.Validate
{
    //A simple virtual representation of the segmented trigger bus of a chassis.
    public class VirtualTriggerBus
    {
        /// <summary>
        /// Used only to read TriggerBusSettings at query time, so changes made to the chassis
        /// settings after construction affect later queries.
        /// </summary>
        private VirtualChassis chassis;
        
        //[segment,trigger#]::{mod1, mod2, mod3...}
        //This two dimensional array will be filled with lists of modules that are triggered
        //by each trigger line on the segments controlled by the M9018A.
        private List<VirtualModule>[,] listeningModulesOnBus = new List<VirtualModule>[3,8]; 

        public VirtualTriggerBus(VirtualChassis chassis)
        {
            this.chassis = chassis;
        }

        /// <summary>
        /// trigger must be 0 to 7, or indexing the array throws after the segment is found.
        /// Registering the same module twice on one line adds it twice, so it then appears twice in
        /// query results.
        /// </summary>
        public void ModuleListensToTrigger(int trigger, VirtualModule module)
        {
            List<VirtualModule> hearingModules;
            
            //find which segment the module is on.
            int segment;
            // Slots map six to a segment, so slot 10 gives segment 1 (slots 7 to 12) and slot 13
            // gives segment 2.
            if (module.slotNumber >= 1 && module.slotNumber <= 6)
                segment = 0;
            else if (module.slotNumber >= 7 && module.slotNumber <= 12)
                segment = 1;
            else if (module.slotNumber >= 13 && module.slotNumber <= 18)
                segment = 2;
            else
                throw new Exception("Invalid slot number");

            hearingModules = listeningModulesOnBus[segment, trigger];
            // Lists are created lazily, so a cell stays null until its first listener, which is
            // why every read in the query checks for null.
            if (hearingModules == null)
            {
                hearingModules = new List<VirtualModule>();
                listeningModulesOnBus[segment, trigger] = hearingModules;
            }

            hearingModules.Add(module);
        }

        /// <summary>
        /// The sender is not excluded: if it was also registered on the same line and segment, it
        /// appears in its own result. A new list is built on each call, so callers may change it
        /// freely.
        /// </summary>
        public List<VirtualModule> GetModulesThatWillHear(int trigger, VirtualModule module)
        {
            List<VirtualModule> modulesThatHear = new List<VirtualModule>();

            // The setting is chosen per line, so each of the eight lines can route differently;
            // trigger must index TriggerBusSettings or this read fails.
            VirtualChassis.TriggerBusEnum bus = chassis.TriggerBusSettings[trigger];

            //find which segment the module is on.
            int segment;
            if (module.slotNumber >= 1 && module.slotNumber <= 6)
                segment = 0;
            else if (module.slotNumber >= 7 && module.slotNumber <= 12)
                segment = 1;
            else if (module.slotNumber >= 13 && module.slotNumber <= 18)
                segment = 2;
            else
                throw new Exception("Invalid slot number");

            //Isolate will only report modules listening to the signal on the module's own segment.
            //Other modes may or may not listen depending on the configured settings.
            switch (bus)
            {
                // Isolation returns only the listeners on the sender's own segment.
                case VirtualChassis.TriggerBusEnum.IsolateAll:
                    {
                        if (listeningModulesOnBus[segment, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[segment, trigger]);
                    }
                    break;

                // A segment 0 sender reaches segments 0 and 1, while senders on segments 1 and 2
                // hear only their own segment; a slot 3 sender thus collects listeners from slots
                // 1 to 12.
                case VirtualChassis.TriggerBusEnum.C1to2:
                {
                        if (segment == 0 && listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if ((segment==0 || segment==1) && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if (segment == 2 && listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;

                // Segment 2's listeners are added for every sender, so segment 0 reaches all three
                // segments, segment 1 reaches 1 and 2, and segment 2 reaches only itself.
                case VirtualChassis.TriggerBusEnum.C1to2to3:
                    {
                        if (segment == 0 && listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if ((segment == 0 || segment == 1) && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if (listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;

                // A segment 1 sender reaches segments 0 and 1; senders on segments 0 and 2 hear
                // only their own segment.
                case VirtualChassis.TriggerBusEnum.C2to1:
                    {
                        if ((segment == 0 || segment == 1) && listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if (segment == 1 && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if (segment == 2 && listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;

                // A segment 1 sender reaches all three segments; senders on segments 0 and 2 hear
                // only their own segment.
                case VirtualChassis.TriggerBusEnum.C2to1and3:
                    {
                        if ((segment == 0 || segment == 1) && listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if (segment == 1 && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if ((segment == 2 || segment == 1) && listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;

                // A segment 1 sender reaches segments 1 and 2; senders on segments 0 and 2 hear
                // only their own segment.
                case VirtualChassis.TriggerBusEnum.C2to3:
                    {
                        if (segment == 0 && listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if (segment == 1 && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if ((segment == 1 || segment == 2) && listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;

                // A segment 2 sender reaches segments 1 and 2; senders on segments 0 and 1 hear
                // only their own segment.
                case VirtualChassis.TriggerBusEnum.C3to2:
                    {
                        if (segment == 0 && listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if ((segment == 1 || segment == 2) && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if (segment == 2 && listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;

                // Segment 0's listeners are added for every sender, so segment 2 reaches all three
                // segments, segment 1 reaches 0 and 1, and segment 0 reaches only itself.
                case VirtualChassis.TriggerBusEnum.C3to2to1:
                    {
                        if (listeningModulesOnBus[0, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[0, trigger]);
                        if ((segment == 1 || segment == 2) && listeningModulesOnBus[1, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[1, trigger]);
                        if (segment == 2 && listeningModulesOnBus[2, trigger] != null)
                            modulesThatHear.AddRange(listeningModulesOnBus[2, trigger]);
                    }
                    break;
            }
            // Results run segment 0, then 1, then 2, each in registration order, which matters to
            // callers that test only the first entry; a setting with no case gives an empty list.
            return modulesThatHear;
        }
    }
}
