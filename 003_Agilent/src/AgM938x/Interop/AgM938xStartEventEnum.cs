using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xStartEvent
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xStartEventEnum")]
    [System.Runtime.InteropServices.Guid("93E8EF5C-9552-4452-A0E8-217765AE1E29")]
	public enum AgM938xStartEventEnum
	{
		
		/// <summary>
		/// COM values. Zero starts playback at once, and the others wait for an external or
		/// software trigger.
		/// </summary>
		AgM938xStartEventImmediate = 0,
		
		AgM938xStartEventExternalTrigger = 1,
		
		AgM938xStartEventSoftwareTrigger = 2,
		
		/// <summary>
		/// Other name of the immediate start, as some callers write it.
		/// </summary>
		AgM938xStartImmediate = AgM938xStartEventImmediate,
		
		/// <summary>
		/// Waits for a rising edge on event line 0.
		/// </summary>
		AgM938xStartEvent0Rising = 3,
	}
}
