/*
 * Declares the triggers sub-object from IAgM938x.Triggers, which has one getter; trigger settings
 * are made on the object that ExternalTrigger returns, not here.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("B61CE695-03CF-4468-8965-D7EDFCEC944D")]
	public interface IAgM938xTriggers
	{
		
#region Methods and Properties
		
        IAgM938xTriggersExternalTrigger ExternalTrigger
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
#endregion

	}
}
