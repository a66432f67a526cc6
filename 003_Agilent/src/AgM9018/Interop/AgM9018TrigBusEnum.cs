using System;
namespace Agilent.AgM9018.Interop
{
	
	
    // Defines constant values for enum AgM9018TrigBus
    [System.Runtime.InteropServices.TypeIdentifier("5f15f407-b866-4389-b506-f4d632d94c9e", "Agilent.AgM9018.Interop.AgM9018TrigBusEnum")]
    [System.Runtime.InteropServices.Guid("A513A511-674E-4C99-8AF4-28FAD5CE87C1")]
	public enum AgM9018TrigBusEnum
	{
		
		/// <summary>
		/// These numbers are the COM values passed to the driver and must stay as they are. Zero
		/// isolates every segment.
		/// </summary>
		AgM9018TrigBusIsolateAll = 0,
		
		/// <summary>
		/// Names show the direction of routing, from the source segment to the receiving segments.
		/// </summary>
		AgM9018TrigBus1To2 = 1,
		
		AgM9018TrigBus1To2To3 = 2,
		
		AgM9018TrigBus2To1 = 3,
		
		AgM9018TrigBus2To3 = 4,
		
		AgM9018TrigBus2To1And3 = 5,
		
		AgM9018TrigBus3To2 = 6,
		
		AgM9018TrigBus3To2To1 = 7,
		
	}
}
