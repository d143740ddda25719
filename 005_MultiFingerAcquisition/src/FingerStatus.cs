/*
 * Condition of a finger for COM clients, numbered 1 to 4; no member is 0, so an uninitialised
 * value matches none of them.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("4DE11A61-F4AA-4248-A10A-786BE25B3973"), ComVisible(true)]
    public enum FingerStatus
    {
        NORMAL = 1,
        AMPUTATED = 2,
        BANDAGED = 3,
        FALSE_FINGER = 4
    }
}
