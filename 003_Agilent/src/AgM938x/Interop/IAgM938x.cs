/*
 * Declares the AgM938x driver's root COM interface: the IIviDriver lifecycle members, then getters
 * for the RF, System, Modulation, Triggers and ALC sub-objects, then Apply. Callers work through
 * the sub-objects this interface hands back. Each getter returns a COM interface pointer. Member
 * order fixes the vtable slots, so keep it.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("886A2A1A-5D12-409F-A95E-77D4FA489003")]
	public interface IAgM938x : Ivi.Driver.Interop.IIviDriver
	{
		
#region Methods and Properties
		
        /// <summary>
        /// Utility through Close repeat IIviDriver's members, because COM interop needs them
        /// declared here in slot order.
        /// </summary>
        Ivi.Driver.Interop.IIviDriverUtility Utility
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ResourceName and OptionString cross as BSTRs, and OptionString is optional.
        /// </summary>
        void Initialize([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ResourceName, [global::System.Runtime.InteropServices.In] bool IdQuery, [global::System.Runtime.InteropServices.In] bool Reset, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OptionString);

        bool Initialized
        {
            get;
        }

        void Close();

        IAgM938xRF RF
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A member named System hides the System namespace in this interface, so the attribute
        /// paths use global:: to reach it.
        /// </summary>
        IAgM938xSystem System
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        IAgM938xModulation Modulation
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Triggers leads on to ExternalTrigger, whose Configure sets every external trigger value
        /// in one call.
        /// </summary>
        IAgM938xTriggers Triggers
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        IAgM938xALC ALC
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Sends the pending settings to the hardware.
        /// </summary>
        void Apply();
#endregion

	}
}
