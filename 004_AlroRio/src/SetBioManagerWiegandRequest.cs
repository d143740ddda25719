using System;
using System.Text;

namespace AlroRio
{
    internal class SetBioManagerWiegandRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // 0x0000	customIndex	 Int	0   Index in Bio index space, bioIndexFirst - bioIndexLast
            //0x0004	name	 Char	0x00...    : NUL ('\0') terminated, 32 bytes max.
            // Offset	Field Length	frameLength	 U32  NA WARNING This value needs to be divisible by four.
            // Offset	Face Length	frameLength	 U32  NA WARNING This value needs to be divisible by four.
            int paddedFrameLength = (int)Math.Ceiling((double)this.WiegandFrameLength / 32);
            byte[] data = new byte[17 * 4 + (paddedFrameLength - 1) * 4]; // equate to 68 bytes
            
            int offset = 0;
            Array.Copy(BitConverter.GetBytes(this.CustomFormatIndex), 0, data, offset, 4);
            offset += 4;
            // The generated ASCII name must fit the 32-byte name field.
            string name = String.Format("Northbeam {0} Bits", (this.WiegandFrameLength));
            Array.Copy(System.Text.Encoding.ASCII.GetBytes(name), 0, data, offset, name.Length);
            offset += 32;
            Array.Copy(BitConverter.GetBytes(this.WiegandFrameLength), 0, data, offset, 4);
            // The frame length is written at 0x24 and again at 0x2C, skipping the reserved word
            // between them.
            offset += 8; // there is a reserved int4 at 0x0028
            Array.Copy(BitConverter.GetBytes(this.WiegandFrameLength), 0, data, offset, 4);

            return data;
        }

        public SetBioManagerWiegandRequest()
        {
            CommandID = 0x07E0;
            RequestType = Ralsalio3DRequestEnum.SetCustomWiegand;
        }

        public int CustomFormatIndex { get; set; }

        public int WiegandFrameLength { get; set; }
    }
}
