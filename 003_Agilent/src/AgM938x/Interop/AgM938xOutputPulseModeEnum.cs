using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xOutputPulseMode
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xOutputPulseModeEnum")]
    [System.Runtime.InteropServices.Guid("919214B2-492B-4566-8475-B70E6A6C588C")]
	public enum AgM938xOutputPulseModeEnum
	{
		
		/// <summary>
		/// COM values. Zero and one tie pulsing to the trigger, and two leaves the output unpulsed.
		/// </summary>
		AgM938xOutputPulseModePulseOffWithTrigger = 0,
		
		AgM938xOutputPulseModePulseOnWithTrigger = 1,
		
		AgM938xOutputPulseModeNotPulsed = 2,
		
		/// <summary>
		/// Other names of the unpulsed output, as some callers write it.
		/// </summary>
		AgM938xOutputPulseModeContinuous = AgM938xOutputPulseModeNotPulsed,
		
		AgM938xOutputPulseNone = AgM938xOutputPulseModeNotPulsed,
		
		/// <summary>
		/// Three blanks the output with the waveform's pulse marker, and four pulses it internally.
		/// </summary>
		AgM938xOutputPulseModeFollowMarker = 3,
		
		AgM938xOutputPulseInternal = 4,
		
	}
}
