/*
 * Numbers the ten fingers for COM clients: right hand 1 to 5 from thumb to little, left hand 6 to
 * 10 in the same order, so each left finger is its right counterpart plus 5, e.g. LEFT_INDEX 7 =
 * RIGHT_INDEX 2 + 5.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("04775484-6AE8-48B7-8AAE-E2FCE0956440"), ComVisible(true)]
    public enum FingerPosition
    {
        RIGHT_THUMB = 1,
        RIGHT_INDEX = 2,
        RIGHT_MIDDLE = 3,
        RIGHT_RING = 4,
        RIGHT_LITTLE = 5,
        LEFT_THUMB = 6,
        LEFT_INDEX = 7,
        LEFT_MIDDLE = 8,
        LEFT_RING = 9,
        LEFT_LITTLE = 10,
        /// <summary>
        /// 255 is the largest byte value; no member is 0, so default(FingerPosition) is not a named
        /// finger.
        /// </summary>
        UNKNOWN_FINGER = 255
    }
}
