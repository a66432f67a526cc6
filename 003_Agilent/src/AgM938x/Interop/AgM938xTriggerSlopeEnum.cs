using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xTriggerSlope
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xTriggerSlopeEnum")]
    [System.Runtime.InteropServices.Guid("7C496C39-83A7-475E-89F0-47FA5DF9F0D4")]
	public enum AgM938xTriggerSlopeEnum
	{
		
		/// <summary>
		/// COM values for the edge that fires the trigger.
		/// </summary>
		AgM938xTriggerSlopePositive = 0,
		
		AgM938xTriggerSlopeNegative = 1,
		
		/// <summary>
		/// Other names of the positive edge, as some callers write it.
		/// </summary>
		AgM938xTriggerSlopePos = AgM938xTriggerSlopePositive,
		
		AgM938xTrigRising = AgM938xTriggerSlopePositive,
		
	}
}
