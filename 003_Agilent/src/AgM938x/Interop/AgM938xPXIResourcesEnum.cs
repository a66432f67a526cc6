/*
 * Numbers the AgM938x PXI trigger resources: eight TTL lines whose value equals their line number,
 * then three named resources. No value repeats here, unlike sibling enums that give aliases.
 */
using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xPXIResources
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xPXIResourcesEnum")]
    [System.Runtime.InteropServices.Guid("E9230867-3967-43DF-8012-ADAB391638C4")]
	public enum AgM938xPXIResourcesEnum
	{
		
		AgM938xPXIResourcesTTL_TRIGGER_0 = 0,
		
		AgM938xPXIResourcesTTL_TRIGGER_1 = 1,
		
		AgM938xPXIResourcesTTL_TRIGGER_2 = 2,
		
		AgM938xPXIResourcesTTL_TRIGGER_3 = 3,
		
		AgM938xPXIResourcesTTL_TRIGGER_4 = 4,
		
		AgM938xPXIResourcesTTL_TRIGGER_5 = 5,
		
		AgM938xPXIResourcesTTL_TRIGGER_6 = 6,
		
		AgM938xPXIResourcesTTL_TRIGGER_7 = 7,
		
		/// <summary>
		/// Named trigger resources rather than fixed lines.
		/// </summary>
		AgM938xPXIResourceAlcHoldTrigger = 8,
		
		/// <summary>
		/// Named resources continue at 8 to 10 so that none shares a number with a TTL line.
		/// </summary>
		AgM938xPXIResourceAlcTrigger = 9,
		
		AgM938xPXIResourceExternalTrigger = 10,
		
	}
}
