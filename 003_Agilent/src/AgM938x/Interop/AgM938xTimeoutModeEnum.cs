using System;
namespace Agilent.AgM938x.Interop
{
	
	[System.Runtime.InteropServices.TypeIdentifier("D444013A-7D00-4493-87BB-2069D10A87FC", "Agilent.AgM938x.Interop.AgM938xTimeoutModeEnum")]
    [System.Runtime.InteropServices.Guid("5D39BA92-6B9E-456A-8D06-918A9E5B23D8")]
	public enum AgM938xTimeoutModeEnum
	{
		
		/// <summary>
		/// Zero waits with no limit for a trigger. One aborts when the timeout passes.
		/// </summary>
		AgM938xTimeoutModeWaitInfinite = 0,
		
		AgM938xTimeoutModeTimeoutAbort = 1,
		
		/// <summary>
		/// Other name of the aborting timeout, as some callers write it.
		/// </summary>
		AgM938xTimeoutModeAbort = AgM938xTimeoutModeTimeoutAbort,
		
		/// <summary>
		/// The driver picks the timeout behaviour.
		/// </summary>
		AgM938xTimeoutModeAuto = 2,
		
	}
}
