/*
 * Terminal models exposed to COM, each valued by its model number, with MA_UNKNOWN at 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("B4EA2509-ED6D-4346-9C70-6E1D4626BBF5"), ComVisible(true)]
	public enum TerminalType
	{
		MA_UNKNOWN = 0,
		MA100 = 100,
		MA110 = 110,
		MA120 = 120,
		MA121 = 121,
		MA200 = 200,
		MA201 = 201,
		MA220 = 220,
		MA221 = 221,
		MA300 = 300,
		MA301 = 301,
		MA320 = 320,
		MA321 = 321,
		MA500 = 500,
		/// <summary>
		/// MA5xx shares 500 with MA500, so both names compare equal.
		/// </summary>
		MA5xx = 500,
		MA520 = 520,
		MA521 = 521
	}
}
