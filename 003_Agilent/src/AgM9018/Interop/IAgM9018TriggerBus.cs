/*
 * Declares the trigger bus sub-object returned by IAgM9018.TriggerBus, with a single routing
 * method.
 */
using System;
namespace Agilent.AgM9018.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("FD352589-47E4-470C-8919-4EFB1729FE26")]
	public interface IAgM9018TriggerBus
	{
		
#region Methods and Properties
		
        /// <summary>
        /// Trig is a plain int with no range enforced here; BusConfiguration sends the enum's
        /// number, 0 to 17.
        /// </summary>
        void Connect([System.Runtime.InteropServices.In] int Trig, [System.Runtime.InteropServices.In] AgM9018TrigBusEnum BusConfiguration);
#endregion

	}
}
