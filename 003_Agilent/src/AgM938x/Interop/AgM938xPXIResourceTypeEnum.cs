using System;
namespace Agilent.AgM938x.Interop
{
	
	
    // Defines constant values for enum AgM938xPXIResourceType
    [System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xPXIResourceTypeEnum")]
    [System.Runtime.InteropServices.Guid("5E21B856-EA07-43AD-A835-3B2ACC4D9085")]
	public enum AgM938xPXIResourceTypeEnum
	{
		
		/// <summary>
		/// Only one resource type exists here, and its COM value is zero.
		/// </summary>
		AgM938xPXIResourceTypeTTL_TRIGGER = 0,
		
		/// <summary>
		/// Other name of the TTL trigger type, as some callers write it.
		/// </summary>
		AgM938xPXIResourceTypeTrigger = AgM938xPXIResourceTypeTTL_TRIGGER,
		
	}
}
