/*
 * Sets up the external trigger either with eight values at once through Configure, or through
 * Source alone.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("79693762-BF25-45F1-847C-4B80C05A17BB")]
	public interface IAgM938xTriggersExternalTrigger
	{
		
#region Methods and Properties
		
        /// <summary>
        /// Aliases send their base numbers: AgM938xTriggerPxi5 sends 7, as PXITrigger5 does, and
        /// AgM938xTrigRising sends 0, which is Positive. Timeout is a plain int.
        /// </summary>
        void Configure([System.Runtime.InteropServices.In] bool Enabled, [System.Runtime.InteropServices.In] double Holdoff, [System.Runtime.InteropServices.In] double Level, [System.Runtime.InteropServices.In] AgM938xTriggerSlopeEnum Slope, [System.Runtime.InteropServices.In] AgM938xTriggerEnum Source, [System.Runtime.InteropServices.In] AgM938xTriggerTerminationEnum Termination, [System.Runtime.InteropServices.In] int Timeout, [System.Runtime.InteropServices.In] AgM938xTimeoutModeEnum TimeoutMode);

        /// <summary>
        /// Uses the same AgM938xTriggerEnum as the Source argument of Configure.
        /// </summary>
        AgM938xTriggerEnum Source
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }
#endregion

	}
}
