/*
 * Declares the AgM9018 driver's COM interface, with the IIviDriver lifecycle members plus System
 * and TriggerBus sub-objects; TriggerBus leads to Connect, which takes an AgM9018TrigBusEnum.
 * Member order sets the COM vtable slots, so reordering or inserting members shifts every later
 * call.
 */
using System;
namespace Agilent.AgM9018.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("48CED44B-F7CC-4612-966B-246B32FC58DD")]
	public interface IAgM9018 : Ivi.Driver.Interop.IIviDriver
	{
		
#region Methods and Properties
		
        /// <summary>
        /// Utility through Close repeat the IIviDriver members because a COM interop interface does
        /// not inherit its base's slots through .NET inheritance.
        /// </summary>
        Ivi.Driver.Interop.IIviDriverUtility Utility
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Both strings cross as COM BSTRs, and OptionString carries Optional so callers may leave
        /// it out.
        /// </summary>
        void Initialize([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ResourceName, [global::System.Runtime.InteropServices.In] bool IdQuery, [global::System.Runtime.InteropServices.In] bool Reset, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OptionString);

        bool Initialized
        {
            get;
        }

        void Close();

        /// <summary>
        /// A member named System hides the System namespace inside this interface, which is why the
        /// attribute paths here begin with global::.
        /// </summary>
        IAgM9018System System
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        IAgM9018TriggerBus TriggerBus
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
#endregion

	}
}
