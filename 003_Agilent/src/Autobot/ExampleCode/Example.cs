namespace Agilent.Autobot.ExampleCode
{
    public class Example
    {
        public static void ExampleMethod()
        {
            //Here we are querying for all viable chassis resources.  If you want to test only 
            //specific resources, you can construct your own VirtualChassis instances.
            Autobot.Lib.VirtualChassis[] chassisArray = Autobot.Lib.VirtualChassisBuilder.VirtualizePxiDevices();

            foreach(Autobot.Lib.VirtualChassis chassis in chassisArray)
            {
                //go through a sequence of commands to locate, setup, and close
                //all the drivers that are part of the virtual chassis.
                chassis.IdentifyDevices();
                chassis.ConfigureChassis();
                chassis.SetupDevice(new Autobot.Lib.ResponseLogger());
                chassis.CloseDevice();


                //this will return whether a trigger bus line has been isolated from all the
                //other segments, or whether it will trigger the other segments on spare bus lines.
                for(int i = 0; i < 8; i++)
                {
                    switch(chassis.TriggerBusSettings[i])
                    {
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.IsolateAll:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C1to2:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C1to2to3:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C2to1:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C2to1and3:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C2to3:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C3to2:
                            break;
                        case Autobot.Lib.VirtualChassis.TriggerBusEnum.C3to2to1:
                            break;
                    }
                }

                //Gather source information
                foreach (Autobot.Lib.VirtualSource source in chassis.Sources)
                {
                    int trigger;
                    trigger = source.ExtTrigInput;
                    trigger = source.AlcHoldTrig;

                    if (source.UseReferenceListenTrig)
                    {
                        trigger = source.ReferenceListenTrig;
                    }

                    string visaAddress = source.GetVisaAddress();
                }

                //Gather reference information if it exists.
                Autobot.Lib.VirtualReference reference = chassis.GetSlot10Ref();
                if (reference != null)
                {
                    if (reference.UseBackplaneExtTrig)
                    {
                        int trigger = reference.BackplaneExtTrig;
                    }

                    string visaAddress = reference.GetVisaAddress();
                }

            }
        }
    }
}
