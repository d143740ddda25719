/*
 * COM-visible list of device models; values are implicit, so MWD is 0 and TOPSLIM is 3.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("6895548C-21F4-4726-A0E4-BE47A0477378"), ComVisible(true)]
    public enum DeviceCommercialName
    {
        MWD,
        MWC,
        MTOP,
        TOPSLIM
    }
}
