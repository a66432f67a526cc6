/*
 * Declares the modulation sub-object from IAgM938x.Modulation. PlayArb takes a string reference
 * and a start event, and Stop takes no arguments. Read-write properties cover enabling, playback
 * mode and the baseband offsets. The IQ and Sequence getters hand back further sub-objects.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("65FE5E25-FE45-438A-B453-347A8CD9F3B6")]
	public interface IAgM938xModulation
	{
		
#region Methods and Properties
		
        void Stop();

        /// <summary>
        /// Reference crosses as a BSTR. AgM938xStartImmediate and AgM938xStartEventImmediate both
        /// send 0, so either one picks the same start.
        /// </summary>
        void PlayArb([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Reference, [System.Runtime.InteropServices.In] AgM938xStartEventEnum StartEvent);

        bool Enabled
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Returned as a COM interface pointer, as Sequence is below.
        /// </summary>
        IAgM938xModulationIQ IQ
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Carries AgM938xModulationPlaybackModeEnum, which is 0 or 1 across COM.
        /// </summary>
        AgM938xModulationPlaybackModeEnum PlaybackMode
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Baseband frequency offset in Hz.
        /// </summary>
        double BasebandFrequency
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Baseband amplitude offset in dB.
        /// </summary>
        double BasebandPower
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Builds and plays sequences of uploaded waveforms.
        /// </summary>
        IAgM938xModulationSequence Sequence
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
#endregion

	}
}
