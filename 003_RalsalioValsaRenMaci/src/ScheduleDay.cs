/*
 * Weekdays for schedules exposed to COM, from Monday as 0 to Sunday as 6, unlike System.DayOfWeek,
 * where Sunday is 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("F6683890-6BDA-4979-8CBD-7D31A41B7695"), ComVisible(true)]
	public enum ScheduleDay
	{
		SCHEDULE_MONDAY,
		SCHEDULE_TUESDAY,
		SCHEDULE_WEDNESDAY,
		SCHEDULE_THURSDAY,
		SCHEDULE_FRIDAY,
		SCHEDULE_SATURDAY,
		SCHEDULE_SUNDAY
	}
}
