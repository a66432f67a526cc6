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
		
		/// <summary>
		/// Bus configurations by letter, and by the trigger they pass on.
		/// </summary>
		AgM9018TrigBusA = 8,
		
		AgM9018TrigBusB = 9,
		
		AgM9018TrigBusC = 10,
		
		AgM9018TrigBusD = 11,
		
		AgM9018TrigBusE = 12,
		
		AgM9018TrigBusF = 13,
		
		AgM9018TrigBusG = 14,
		
		AgM9018BusTrigger4 = 15,
		
		AgM9018BusTrigger5 = 16,
		
		AgM9018BusTrigger6 = 17,
		
	}
}
