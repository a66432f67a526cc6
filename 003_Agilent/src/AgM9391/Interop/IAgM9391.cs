/*
 * Declares only the lifecycle of the AgM9391 driver: Utility, Initialize, Initialized and Close,
 * repeated from IIviDriver in slot order as COM interop requires. ResourceName and OptionString
 * cross as BSTRs, and OptionString may be left out.
 */
using System;
namespace Agilent.AgM9391.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("1E203892-467E-4DC4-831C-2DAEE92024D5")]
	public interface IAgM9391 : Ivi.Driver.Interop.IIviDriver
	{
		
#region Methods and Properties
		
        Ivi.Driver.Interop.IIviDriverUtility Utility
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        void Initialize([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ResourceName, [System.Runtime.InteropServices.In] bool IdQuery, [System.Runtime.InteropServices.In] bool Reset, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OptionString);

        bool Initialized
        {
            get;
        }

        void Close();
#endregion

	}
}
