/*
 * Holds a single read-write Enabled flag on the ALC sub-object from IAgM938x.ALC; the setter marks
 * its value as passed in only.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("CF959ABA-89A1-467A-B45C-DC46FC038E6A")]
	public interface IAgM938xALC
	{
		
#region Methods and Properties
		
        bool Enabled
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }
#endregion

	}
}
