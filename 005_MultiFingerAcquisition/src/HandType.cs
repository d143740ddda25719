/*
 * Selects the hand, with RIGHT as 0 and therefore the default, and LEFT as 1.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("3A90343F-961D-4C79-BFB9-5CD920E6C210"), ComVisible(true)]
    public enum HandType
    {
        RIGHT = 0,
        LEFT = 1
    }
}
