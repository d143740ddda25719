/*
 * Hour display choices for COM: none is 0, 12-hour is 1 and 24-hour is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("A7F36C3E-5CBB-4636-9649-544D3C5548E3"), ComVisible(true)]
	public enum TimeHourDisplayFormat
	{
		NO_TIME_HOUR_DISPLAY,
		TIME_12_HOUR,
		TIME_24_HOUR
	}
}
