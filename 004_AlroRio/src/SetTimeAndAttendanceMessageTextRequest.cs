/*
 * Sends four time-and-attendance button labels with command 0x0866. The payload is a one-word
 * valid flag followed by four 40-byte ASCII text fields.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace AlroRio
{
    internal class SetTimeAndAttendanceMessageTextRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // 41 words is 164 bytes: 4 for the flag and 4 × 40 for the texts. The fields start at
            // bytes 4, 44, 84 and 124.
            byte[] data = new byte[41 * 4];

            // 0x0000	validFlag	int	4   
            data[0] = 0x01;
            
            // 0x0004	F1Text[40]	char	40   
            System.Text.Encoding.ASCII.GetBytes(this.F1Text).CopyTo(data, 4);
            
            // 0x002C	F2Text[40]	char	40   
            System.Text.Encoding.ASCII.GetBytes(this.F2Text).CopyTo(data, 4 + 40);

            // 0x0054	F3Text[40]	char	40   
            System.Text.Encoding.ASCII.GetBytes(this.F3Text).CopyTo(data, 4 + (40*2));

            // 0x007C	F4Text[40]	char	40   
            System.Text.Encoding.ASCII.GetBytes(this.F4Text).CopyTo(data, 4 + (40 * 3));
            
            // Each text must fit in 40 bytes to stay inside its own field. Bytes a text does not
            // use stay zero from the allocation, which ends shorter strings with a NUL. The texts
            // must be non-null, because Encoding.ASCII.GetBytes throws on null, and any character
            // outside ASCII is encoded as '?'.
            return data;

        }

        public SetTimeAndAttendanceMessageTextRequest()
        {
            CommandID = 0x0866;
            // The defaults label the first two buttons "In" and the last two "Out".
            this.F1Text = "In";
            this.F2Text = "In";
            this.F3Text = "Out";
            this.F4Text = "Out";
            RequestType = Ralsalio3DRequestEnum.SetTimeAndAttendanceMessage;
        }

        public string F1Text { get; set; }

        public string F2Text { get; set; }

        public string F3Text { get; set; }

        public string F4Text { get; set; }
    }
}
