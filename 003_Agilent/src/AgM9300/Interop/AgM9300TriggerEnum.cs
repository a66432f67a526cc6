/*
 * Numbers the lines that an AgM9300 output trigger's Destination can name, from 0 to 12 with no
 * gaps and no repeated value; each number is what the driver receives.
 */
using System;
namespace Agilent.AgM9300.Interop
{
	
	
    // Defines constant values for enum AgM9300Trigger
    [System.Runtime.InteropServices.TypeIdentifier("A6740924-511D-40FC-B8C1-C11979CE2204", "Agilent.AgM9300.Interop.AgM9300TriggerEnum")]
    [System.Runtime.InteropServices.Guid("11478D63-67C3-4843-B016-B4A1D4627142")]
	public enum AgM9300TriggerEnum
	{
		
		AgM9300TriggerFrontPanelTrigger1 = 0,
		
		AgM9300TriggerFrontPanelTrigger2 = 1,
		
		/// <summary>
		/// PXI line n sits at n + 2, so PXITrigger4 is 6 and PXITrigger7 is 9.
		/// </summary>
		AgM9300TriggerPXITrigger0 = 2,
		
		AgM9300TriggerPXITrigger1 = 3,
		
		AgM9300TriggerPXITrigger2 = 4,
		
		AgM9300TriggerPXITrigger3 = 5,
		
		AgM9300TriggerPXITrigger4 = 6,
		
		AgM9300TriggerPXITrigger5 = 7,
		
		AgM9300TriggerPXITrigger6 = 8,
		
		AgM9300TriggerPXITrigger7 = 9,
		
		AgM9300TriggerPXIAutoTrigger = 10,
		
		/// <summary>
		/// Power-on line 2 and event line 3.
		/// </summary>
		AgM9300TriggerPon2 = 11,
		
		AgM9300TriggerEvent3 = 12,
		
	}
}
