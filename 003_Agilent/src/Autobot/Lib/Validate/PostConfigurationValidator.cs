using System;
using System.Collections.Generic;

namespace Agilent.Autobot.Lib.Validate
{
    //Contains all the logic required to validate that a configuration from the configuration API works.
    public class PostConfigurationValidator
    {
        private VirtualChassis chassis;

        public PostConfigurationValidator(VirtualChassis chassis)
        {
            this.chassis = chassis;
        }

        /// <summary>
        /// Checks the configured trigger routing by registering every listener on a fresh virtual
        /// bus and then asking who each driver would reach. All listeners must be added before any
        /// query, or queries miss later ones.
        /// </summary>
        public void Validate(ResponseLogger logger)
        {
            VirtualTriggerBus bus = new VirtualTriggerBus(chassis);

            VirtualReference reference = null;
            foreach (VirtualReference candidate in chassis.References)
            {
                // Only a reference in slot 10 counts; with none, validation stops after one
                // failure.
                if (candidate.Reference.slotNumber == 10)
                {
                    reference = candidate;
                    break;
                }
            }
            if (reference == null)
            {
                logger.Append("No Reference found for slot 10.");
                logger.MarkAsFailed();
                return;
            }

            //This code will build a virtual representation of the trigger bus lines.  It will also emulate trigger bus
            //performance settings, essentially isolating each trigger bus line by the provided trigger bus configuration mode.
            foreach (VirtualSource source in chassis.Sources)
            {
                // The RF output listens on the ALC hold line and the modulator on the external
                // trigger line.
                bus.ModuleListensToTrigger(source.AlcHoldTrig, source.RfOutput);
                bus.ModuleListensToTrigger(source.ExtTrigInput, source.Modulator);
                if (source.UseReferenceListenTrig)
                {
                    bus.ModuleListensToTrigger(source.ReferenceListenTrig, source.Modulator);
                }
            }

            foreach (VirtualReceiver receiver in chassis.Receivers)
            {
                switch (receiver.Position)
                {
                    case VirtualReceiver.ReceiverRole.Master:
                        // The master digitizer listens on line 2, plus line 3 with three or more
                        // receivers and line 4 with four, one line per slave ARM trigger.
                        bus.ModuleListensToTrigger(2, receiver.Digitizer); //Digitizer ARM trigger
                        if (chassis.Receivers.Count > 2)
                            bus.ModuleListensToTrigger(3, receiver.Digitizer); //Digitizer ARM trigger
                        if (chassis.Receivers.Count > 3)
                            bus.ModuleListensToTrigger(4, receiver.Digitizer); //Digitizer ARM trigger
                        break;
                    case VirtualReceiver.ReceiverRole.Channel2:
                        // Only the highest numbered slave listens on cross trigger line 1, e.g.
                        // Channel3 when there are exactly three receivers.
                        if (chassis.Receivers.Count == 2)
                            bus.ModuleListensToTrigger(1, receiver.Digitizer); //Digitizer Cross trigger
                        break;
                    case VirtualReceiver.ReceiverRole.Channel3:
                        if (chassis.Receivers.Count == 3)
                            bus.ModuleListensToTrigger(1, receiver.Digitizer); //Digitizer Cross trigger
                        break;
                    case VirtualReceiver.ReceiverRole.Channel4:
                        if (chassis.Receivers.Count == 4)
                            bus.ModuleListensToTrigger(1, receiver.Digitizer); //Digitizer Cross trigger
                        break;
                }
            }

            foreach (VirtualSource source in chassis.Sources)
            {
                //Make sure we use are hearing ACL triggers.
                List<VirtualModule> modulesThatWillHearAlcTriggers = bus.GetModulesThatWillHear(source.AlcHoldTrig, source.Modulator);
                // Exactly one listener, the same source's RF output, must hear the modulator's ALC
                // line.
                if (modulesThatWillHearAlcTriggers.Count != 1 || modulesThatWillHearAlcTriggers[0] != source.RfOutput)
                {
                    logger.MarkAsFailed();
                    logger.Append("M9381A ACL trigger test failed.\n");
                }

                //The Synthesizer's Ext trigger must be heard by the Modulator and by nothing else.
                List<VirtualModule> modulesThatWillHearExtTriggers = bus.GetModulesThatWillHear(source.ExtTrigInput, source.Synthesizer);
                if (modulesThatWillHearExtTriggers.Count != 1 || modulesThatWillHearExtTriggers[0] != source.Modulator)
                {
                    logger.MarkAsFailed();
                    logger.Append("M9381A Ext trigger test failed.\n");
                }
            }

            if (reference.UseBackplaneExtTrig)
            {
                //All the modules get the Ps trigger from the reference.  All the Modulators
                //should be triggered by the next Ps signal to sync the Modulators and VSGs.
                List<VirtualModule> modulesThatWillHearPsTriggers = bus.GetModulesThatWillHear(reference.BackplaneExtTrig, reference.Reference);
                // Only a count check; it relies on the loop below to ensure every listener is a
                // modulator, one per source.
                if (modulesThatWillHearPsTriggers.Count != chassis.Sources.Count)//all the modulators will get the trigger.
                {
                    logger.Append("Reference trigger test failed.\n");
                    logger.MarkAsFailed();
                }
                else
                {
                    foreach (VirtualModule module in modulesThatWillHearPsTriggers)
                    {
                        if (!Identifier.isAgModulator(module))//the only thing they should trigger is a modulator.
                        {
                            logger.Append("Reference triggered invalid module.\n");
                            logger.MarkAsFailed();
                        }
                    }
                }
            }
            else
            {
                //We can only have more than one source if we have a reference that is providing the Ps triggers.
                if (chassis.Sources.Count > 1)
                {
                    logger.Append("Reference trigger deactivated with multiple sources.\n");
                    logger.MarkAsFailed();
                }
            }

            if (chassis.Receivers.Count > 1)
            {
                VirtualReceiver master = null;
                VirtualReceiver lastSlave = null;
                // Picks the highest numbered slave present: Channel4 over Channel3 over Channel2,
                // whatever the list order.
                foreach (VirtualReceiver receiver in chassis.Receivers)
                {
                    if (receiver.Position == VirtualReceiver.ReceiverRole.Master)
                        master = receiver;
                    else if (receiver.Position == VirtualReceiver.ReceiverRole.Channel4)
                        lastSlave = receiver;
                    else if (receiver.Position == VirtualReceiver.ReceiverRole.Channel2 && lastSlave == null)
                        lastSlave = receiver;
                    else if (receiver.Position == VirtualReceiver.ReceiverRole.Channel3 && (lastSlave == null || lastSlave.Position == VirtualReceiver.ReceiverRole.Channel2))
                        lastSlave = receiver;
                }
                if (master == null || lastSlave == null)
                {
                    logger.Append("Receiver relationships invalid.\n");
                    logger.MarkAsFailed();
                    // Stops here so the checks below never dereference a missing master or last
                    // slave.
                    return;
                }

                foreach (VirtualReceiver receiver in chassis.Receivers)
                {
                    //CH1 (master) triggers the cross trigger line, heard by the last slave.
                    if (receiver == master)
                    {
                        List<VirtualModule> modules = bus.GetModulesThatWillHear(1, receiver.Digitizer);
                        if (modules.Count != 1 || modules[0] != lastSlave.Digitizer)
                        {
                            logger.Append("Receiver triggering test failed.\n");
                            logger.MarkAsFailed();
                        }
                        continue;
                    }

                    // Each slave drives the line matching its channel number, e.g. Channel3 uses
                    // line 3, which the master listens on.
                    int cross = 0;
                    if (receiver.Position == VirtualReceiver.ReceiverRole.Channel2)
                        cross = 2;
                    else if (receiver.Position == VirtualReceiver.ReceiverRole.Channel3)
                        cross = 3;
                    else if (receiver.Position == VirtualReceiver.ReceiverRole.Channel4)
                        cross = 4;
                    if (cross == 0)
                    {
                        logger.Append("Invalid Reference Assignment\n");
                        logger.MarkAsFailed();
                        continue;
                    }
                    
                    List<VirtualModule> upstreamModules = bus.GetModulesThatWillHear(cross, receiver.Digitizer);//ARM trigger heard by the master
                    if (upstreamModules.Count != 1 || upstreamModules[0] != master.Digitizer)
                    {
                        logger.Append("Receiver triggering test failed.\n");
                        logger.MarkAsFailed();
                    }
                }
            }
        }

        private VirtualReceiver getReceiverForModule(VirtualModule module)
        {
            foreach (VirtualReceiver receiver in chassis.Receivers)
            {
                if (receiver.Digitizer == module)
                    return receiver;
            }
            return null;
        }
    }
}
