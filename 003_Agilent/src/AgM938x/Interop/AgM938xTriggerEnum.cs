using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xTrigger
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xTriggerEnum")]
    [System.Runtime.InteropServices.Guid("C4F72E36-6C3F-40ED-B08E-DEDB5830A611")]
	public enum AgM938xTriggerEnum
	{
		
		/// <summary>
		/// Same layout as AgM9300TriggerEnum. PXI line n has the value n + 2, so line 3 is 5. Keep
		/// both enums in step when routing between devices.
		/// </summary>
		AgM938xTriggerFrontPanelTrigger1 = 0,
		
		AgM938xTriggerFrontPanelTrigger2 = 1,
		
		AgM938xTriggerPXITrigger0 = 2,
		
		AgM938xTriggerPXITrigger1 = 3,
		
		AgM938xTriggerPXITrigger2 = 4,
		
		AgM938xTriggerPXITrigger3 = 5,
		
		AgM938xTriggerPXITrigger4 = 6,
		
		AgM938xTriggerPXITrigger5 = 7,
		
		AgM938xTriggerPXITrigger6 = 8,
		
		AgM938xTriggerPXITrigger7 = 9,
		
		/// <summary>
		/// Value 10 selects the automatic PXI trigger.
		/// </summary>
		AgM938xTriggerPXIAutoTrigger = 10,
		
		/// <summary>
		/// Other names of PXI lines 5 and 7, as some callers write them.
		/// </summary>
		AgM938xTriggerPxi5 = AgM938xTriggerPXITrigger5,
		
		AgM938xTrigger7 = AgM938xTriggerPXITrigger7
	}
}
