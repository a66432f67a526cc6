/*
 * Extends IAgM9300 with the lifecycle members, Apply and the ReferenceBase2 sub-object. It lists
 * IIviDriver again and repeats its members because COM interop does not carry base slots through
 * .NET inheritance, so their order here sets the vtable layout.
 */
using System;
namespace Agilent.AgM9300.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("AF0B2A79-211A-4406-A08B-2548FB725256")]
	public interface IAgM9300Ex : IAgM9300, Ivi.Driver.Interop.IIviDriver
	{
		
#region Methods and Properties
		
        Ivi.Driver.Interop.IIviDriverUtility Utility
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// ResourceName and OptionString cross as BSTRs, and OptionString may be left out.
        /// </summary>
        void Initialize([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ResourceName, [System.Runtime.InteropServices.In] bool IdQuery, [System.Runtime.InteropServices.In] bool Reset, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OptionString);

        bool Initialized
        {
            get;
        }

        void Close();

        void Apply();

        /// <summary>
        /// Returns the sub-object marshalled as a COM interface pointer.
        /// </summary>
        IAgM9300ReferenceBase2 ReferenceBase2
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
#endregion

	}
}
