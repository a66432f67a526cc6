using System;
using Agilent.Autobot.Lib;

namespace Agilent.Autobot.ExampleCode
{
    /// <summary>
    /// Runs the example, then prints each chassis found with its devices and their setup code.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Example.ExampleMethod();

            foreach (VirtualChassis chassis in VirtualChassisBuilder.VirtualizePxiDevices())
            {
                chassis.IdentifyDevices();
                chassis.ConfigureChassis();
                Console.Write(chassis.GetChassisPrintout());
                Console.Write(chassis);
                Console.Write(chassis.getSetupCode());
                foreach (IVirtualDevice device in chassis.GetAllDevices())
                {
                    Console.Write(device);
                    Console.Write(device.getSetupCode());
                }
            }
        }
    }
}
