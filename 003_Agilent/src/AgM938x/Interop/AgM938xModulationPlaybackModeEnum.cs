/*
 * Two playback modes used by IAgM938xModulation.PlaybackMode; the driver receives each mode as its
 * number.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xModulationPlaybackMode
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xModulationPlaybackModeEnum")]
    [System.Runtime.InteropServices.Guid("2E930EF1-3723-4272-89BE-3482E183D5E0")]
	public enum AgM938xModulationPlaybackModeEnum
	{
		
		AgM938xModulationPlaybackModeSingle = 0,
		
		AgM938xModulationPlaybackModeContinuous = 1,
		
	}
}
