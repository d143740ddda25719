using System;
using System.Text;

namespace AlroRio
{
    /// <summary>
    /// Reads fixed-offset fields out of the device-information payload. Offsets are in bytes from
    /// the start of the payload.
    /// </summary>
    internal class GetDeviceInformationResponse : Response
    {
        

        protected override void FromByteArray(byte[] buffer)
        {
            //lets decode the device information in ways we can actually use

            // the fields read below end at byte 67 * 4 of the payload
            if (buffer == null || buffer.Length < 67 * 4) return;

            // The serial number starts at word 3, byte 12.
            int offset = 4 * 3;

            //  string containing unit serial number:
            //  NUL ('\0') terminated, 80 bytes max. (
            //  Maximum characters to display = 79 + '\0' = 80 bytes.)
            int serialLength = 0;
            while (serialLength < 80 && buffer[offset + serialLength] != 0) serialLength++;
            // Stops at the first NUL or at 80 bytes, whichever comes first.
            this.SerialNumber = System.Text.Encoding.ASCII.GetString(buffer, offset, serialLength);
            offset += 80;

            // "Build 09/08/19 ;mcrFPC-$Rev: 5410"
            int firmwareLength = 0;
            while (firmwareLength < 43 * 4 - offset && buffer[offset + firmwareLength] != 0) firmwareLength++;
            this.FirmwareVersion = System.Text.Encoding.ASCII.GetString(buffer, offset, firmwareLength);
            // Jumps to word 43, byte 172, whatever the firmware text holds. That text ends at the
            // first NUL or at byte 172.
            offset = 43 * 4;

            //Port - int
            this.Port = BitConverter.ToInt32(buffer, offset);
            offset += 4;

            //ExtendedIDModeEnable - int
            this.ExtendedIDModeEnable = (buffer[offset + 0] == 0x01);
            offset += 4;

            //VeriPortMode - int
            this.VeriPortMode = BitConverter.ToInt32(buffer, offset);
            offset += 4;

            // skip some bytes
            offset += 8;
            offset += 8;

            // templates on device
            this.TemplatesOnDevice = BitConverter.ToInt32(buffer, offset);
            offset += 4;

            // Max Templates On Device
            this.MaxTemplatesOnDevice = BitConverter.ToInt32(buffer, offset);
            offset += 4;

            offset += 20; //Skip the ESI config information for now

            // A zero byte maps to AES and any other value to ClearText.
            this.SerialPortMode = (buffer[offset] == 0 ? SerialPortModeEnum.AES : SerialPortModeEnum.ClearText);
            offset += 4;

            offset += 32;

            // DHCP Enable
            this.DHCPEnabled = (buffer[offset] == 0x01);
            offset += 4;

            offset += 8;
            offset += 8;
        
        }

        public string SerialNumber { get; private set; }

        public string FirmwareVersion { get; private set; }

        public int Port { get; private set; }

        public bool ExtendedIDModeEnable { get; private set; }

        public int VeriPortMode { get; private set; }

        public int TemplatesOnDevice { get; private set; }

        public int MaxTemplatesOnDevice { get; private set; }

        public SerialPortModeEnum SerialPortMode { get; private set; }

        public bool DHCPEnabled { get; private set; }
    }
}
