using System;
using System.Text;

namespace AlroRio
{
    internal class SetWiegandParametersRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // Offset	Name	Type	Default	Notes/
            // 0x0000	inputFormat	 Int	0	Wiegand Format
            // 0x0004	outputFormat	 Int	0	Wiegand Format
            // 0x0008	configurationOptions	 Int	0	N/A
            // 0x000C	outputFailCode	 U32	0	value to OR in with output code on an AccessDenied
            // case when OutputFailCode == 1
            // 0x0010	unused	 only if configurationOptions BIT(0) is enabled
            // 0x0014	sitecode	 U32	0	ID for site
            // 0x0018	Wiegand Pulse Width	 int	50 1 - 100 (50 is 50uS)
            // 0x001C	Wiegand Pulse interval	 int    200 200uS + 1 -100 (200uS is 200uS)	 1 - 100:
            // 200uS is ADD 200uS to the MIN (200uS)
            byte[] data = new byte[9 * 4];
            
            // Nine words are sent, and the ninth is always zero.
            Array.Copy(BitConverter.GetBytes((UInt32)this.InputFormat), 0, data, 0, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)this.OutputFormat), 0, data, 4, 4);
            UInt32 configOptions = 0;
            // Plain assignment is enough for bit 0 because it is the first bit set. The later bits
            // are ORed in.
            if (this.OutputFailCodeOnRejection) configOptions = 0x00000001; //bit0
            if (this.UseDeviceSiteCode) configOptions |= 0x00000002; //bit1
            if (this.UseWiegandLED) configOptions |= 0x00000004; //bit2
            // Bit 3.
            if (this.InvertParityBitsOnFail) configOptions |= 0x00000008;
            Array.Copy(BitConverter.GetBytes((configOptions)), 0, data, 8, 4);
            // The two fail codes fill words 3 and 4, and the site code fills word 5.
            Array.Copy(BitConverter.GetBytes(this.OutputFailCode0), 0, data, 12, 4);
            Array.Copy(BitConverter.GetBytes(this.OutputFailCode1), 0, data, 16, 4);
            Array.Copy(BitConverter.GetBytes(this.SiteCode), 0, data, 20, 4);
            // Both values are bytes, so only 0-255 can be sent. The defaults are 50 and 200.
            Array.Copy(BitConverter.GetBytes((UInt32)this.PulseWidth), 0, data, 24, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)this.PulseInterval), 0, data, 28, 4);

            return data;
        }

        public SetWiegandParametersRequest()
        {
            CommandID = 0x048C;
            this.PulseWidth = 50;
            this.PulseInterval = 200;
            RequestType = Ralsalio3DRequestEnum.SetWiegandParameters;
        }

        public WiegandFormatEnum InputFormat { get; set; }

        public WiegandFormatEnum OutputFormat { get; set; }

        public bool OutputFailCodeOnRejection { get; set; }

        public bool UseDeviceSiteCode { get; set; }

        public bool UseWiegandLED { get; set; }

        public bool InvertParityBitsOnFail { get; set; }

        public UInt32 OutputFailCode0 { get; set; }

        public UInt32 OutputFailCode1 { get; set; }

        public UInt32 SiteCode { get; set; }

        public Byte PulseWidth { get; set; }

        public Byte PulseInterval { get; set; }
    }
}
