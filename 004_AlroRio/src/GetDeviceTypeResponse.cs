/*
 * Parses a device type reply: byte 0 is the 1:N support flag, true only when it is 1, bytes 1-3
 * are skipped, and bytes 4-7 hold the device type as an Int32.
 */
using System;

namespace AlroRio
{
    internal class GetDeviceTypeResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            Supports1ToMany = buffer[0] == (byte)1;
            DeviceType = BitConverter.ToInt32(buffer, 4);
        }

        public bool Supports1ToMany { get; private set; }
        public int DeviceType { get; private set; }
    }
}
