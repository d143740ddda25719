/*
 * Enrollment quality modes exposed to COM, numbered in the listed order from DISABLED at 0 to
 * VERY_SECURE at 4.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("624EF3B6-C9D6-4ED8-92EF-FB6E626FAD7C"), ComVisible(true)]
    public enum EnrollQualityMode
    {
        DISABLED = 0,
        LOW = 1,
        STANDARD = 2,
        SECURE = 3,
        VERY_SECURE = 4
    }
}
