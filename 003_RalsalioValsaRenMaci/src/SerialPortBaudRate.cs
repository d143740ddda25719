/*
 * Baud rate choices exposed to COM as indexes, not rates: 9600 baud is 0 and 115200 baud is 4.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("D56C471F-9220-408E-8379-E09CC03DBA7A"), ComVisible(true)]
    public enum SerialPortBaudRate
    {
        Serial_9600_baud_rate, Serial_19200_baud_rate, Serial_38400_baud_rate, Serial_57600_baud_rate, Serial_115200_baud_rate
    }
}
