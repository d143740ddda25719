/*
 * Wiegand interface protocol kinds for COM with explicit values; UNKNOWN_PROTOCOL_TYPE is 2, so a
 * zeroed value means WIEGAND_PROTOCOL_TYPE.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("CAEC680B-AAA0-4316-8696-AA50E350F89E"), ComVisible(true)]
    public enum WiegandInterfaceProtocolType
    {
        WIEGAND_PROTOCOL_TYPE = 0,
        CLOCK_AND_DATA_PROTOCOL_TYPE = 1,
        UNKNOWN_PROTOCOL_TYPE = 2

    }
}
