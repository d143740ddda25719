/*
 * Serial stop bit settings for COM as indexes rather than counts: one is 0, one and a half 1, two
 * 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("B286674C-3C29-4808-A42C-626CF4C8D356"), ComVisible(true)]
    public enum SerialPortStopBits
    {
        Serial_stop_bits_one, Serial_stop_bits_onepointfive, Serial_stop_bits_two
    }
}
