/*
 * Platform identifiers exposed to COM, with PLATFORM_UNKNOWN at 0 and a few gaps in the numbering.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("32D0AF06-8C58-4EC5-B4BC-70D4654AEE13"), ComVisible(true)]
	public enum PlatformType
	{
		PLATFORM_UNKNOWN,
		PLATFORM_EFT30_V2,
		PLATFORM_EFT30_V3,
		PLATFORM_EFT930,
		/// <summary>
		/// Explicit 5 leaves 4 unused, and the following members continue as 6 to 9.
		/// </summary>
		PLATFORM_TWIN = 5,
		PLATFORM_UCM,
		PLATFORM_RADIO_BASE,
		PLATFORM_EFT930S,
		PLATFORM_MA2G,
		/// <summary>
		/// Explicit 11 skips 10, so PLATFORM_MA500 becomes 12.
		/// </summary>
		PLATFORM_MEP = 11,
		PLATFORM_MA500
	}
}
