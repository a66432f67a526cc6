/*
 * Declares the RF sub-object from IAgM938x.RF. Configure takes a frequency and a level in one
 * call, and ConfigureOutput takes an enable flag and a pulse mode. Read-write properties with
 * matching names sit alongside these two methods.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Runtime.InteropServices.Guid("7440D778-DAA1-43CF-8947-DE6B129B72EC")]
	public interface IAgM938xRF
	{
		
#region Methods and Properties
		
        void Configure([System.Runtime.InteropServices.In] double Frequency, [System.Runtime.InteropServices.In] double PowerLevel);

        /// <summary>
        /// The NotPulsed, Continuous and None pulse modes are all 2, so any of them sends the same
        /// value.
        /// </summary>
        void ConfigureOutput([System.Runtime.InteropServices.In] bool Enabled, [System.Runtime.InteropServices.In] AgM938xOutputPulseModeEnum PulseMode);

        /// <summary>
        /// Carrier frequency in Hz.
        /// </summary>
        double Frequency
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Output power in dBm.
        /// </summary>
        double Level
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        bool OutputEnabled
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Reads back an AgM938xOutputPulseModeEnum number, so a value of 2 matches all three
        /// unpulsed names.
        /// </summary>
        AgM938xOutputPulseModeEnum OutputPulseMode
        {
            get;
            [param: System.Runtime.InteropServices.In]
            set;
        }
#endregion

	}
}
