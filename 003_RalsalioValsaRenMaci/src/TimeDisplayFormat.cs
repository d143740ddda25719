/*
 * Clock display layouts for COM; NO_TIME_DISPLAY_FORMAT is 0, and the three layouts take 1 to 3.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("190E66A1-3243-4724-BC05-DED1AF7BF41A"), ComVisible(true)]
	public enum TimeDisplayFormat
	{
		NO_TIME_DISPLAY_FORMAT,
		HH_COLON_MM_COLON_SS,
		HH_COLON_MM_DOT_SS,
		HH_COLON_MM
	}
}
