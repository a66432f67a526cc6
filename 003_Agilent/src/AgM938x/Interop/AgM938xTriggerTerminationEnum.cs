using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xTriggerTermination
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xTriggerTerminationEnum")]
    [System.Runtime.InteropServices.Guid("667653C5-9D8C-4AA0-AF10-B0D9AA5D52A7")]
	public enum AgM938xTriggerTerminationEnum
	{
		
		/// <summary>
		/// COM values. Zero is high impedance and one is 50 ohm termination.
		/// </summary>
		AgM938xTriggerTerminationHighImpedance = 0,
		
		AgM938xTriggerTermination50Ohm = 1,
		
		/// <summary>
		/// Other name of the 50 ohm termination, as some callers write it.
		/// </summary>
		AgM938xTrigTermination50Ohm = AgM938xTriggerTermination50Ohm,
		
		/// <summary>
		/// Termination to -2 V.
		/// </summary>
		AgM938xTriggerTerminationNeg2 = 2,
		
	}
}
