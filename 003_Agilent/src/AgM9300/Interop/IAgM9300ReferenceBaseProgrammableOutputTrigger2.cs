/*
 * Adds a method with no arguments and a read-write Destination, taken from AgM9300TriggerEnum, to
 * the programmable output trigger.
 */
using System;
namespace Agilent.AgM9300.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("3F1448F5-BDF5-46F4-BC88-EEB719A07C57")]
	public interface IAgM9300ReferenceBaseProgrammableOutputTrigger2 : IAgM9300ReferenceBaseProgrammableOutputTrigger
	{
		
#region Methods and Properties
		
        void GenerateTrigger();

        /// <summary>
        /// Set with an enum member, such as AgM9300TriggerPXITrigger3, which is sent as 5.
        /// </summary>
        AgM9300TriggerEnum Destination
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }
#endregion

	}
}
