/*
 * Months exposed to COM; NO_MONTH_IN_YEAR takes 0, so JANUARY is 1 and DECEMBER is 12, matching
 * calendar month numbers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("2701B9A5-57CE-4C2E-A2B2-2A4DABD21674"), ComVisible(true)]
	public enum MonthInYear
	{
		NO_MONTH_IN_YEAR,
		JANUARY,
		FEBRUARY,
		MARCH,
		APRIL,
		MAY,
		JUNE,
		JULY,
		AUGUST,
		SEPTEMBER,
		OCTOBER,
		NOVEMBER,
		DECEMBER
	}
}
