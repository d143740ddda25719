/*
 * Time zone kinds for COM, with unknown at 0, predefined at 1 and custom at 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("FA653F8C-D67E-454A-B9FA-9C1A9AE9E648"), ComVisible(true)]
	public enum TimeZoneType
	{
		UNKNOWN_TIME_ZONE_TYPE,
		PREDEFINED_TIME_ZONE_TYPE,
		CUSTOM_TIME_ZONE_TYPE
	}
}
