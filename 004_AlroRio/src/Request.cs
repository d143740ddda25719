/*
 * Builds the outgoing device packets. Subclasses set CommandID in their constructors and override
 * GetRequestSpecificData to supply a payload. ToByteArray wraps that payload in a 12-byte header
 * (sync word, network ID, serial number, command, length in words), a zero word and a 4-byte
 * checksum. Response uses the shared SyncWord, ZeroBytes and SumBytes to find and check incoming
 * packets with the same framing. The stored checksum is the negated byte sum, so the sum plus the
 * stored value is zero.
 */
using System;
using System.Text;

namespace AlroRio
{
    internal abstract class Request
    {
        
        /// <summary>
        /// This shared empty array is the default payload. It also stands in when a subclass
        /// returns null.
        /// </summary>
        static readonly byte[] zeroBytes = new byte[0];
        /// <summary>
        /// This value is written first in every packet, and Response.TryParse searches for it.
        /// </summary>
        static readonly UInt32 syncWord = 0xFE6B2840;

        protected virtual byte[] GetRequestSpecificData()
        {
            return zeroBytes;
        }

        /// <summary>
        /// The defaults are network ID 0xFFFF, serial 1, and a reply requested, so the 0x2000 flag
        /// is set unless a caller clears RequestResponse.
        /// </summary>
        public Request()
        {
            this.NetworkID = 0xFFFF;
            this.PacketSerialNumber = 1;
            this.RequestResponse = true;
        }

        /// <summary>
        /// Layout: sync (4), network ID (2), serial (2), command (2), length (2), payload, zero
        /// word (4), checksum (4). An empty payload therefore gives a 20-byte packet.
        /// </summary>
        public virtual byte[] ToByteArray()
        {
            byte[] requestData = this.GetRequestSpecificData() ?? zeroBytes;

            // The length field counts 32-bit words, so a payload that is not a whole number of
            // words cannot be described.
            if (requestData.Length % 4 != 0)
            {
                throw new InvalidOperationException("requestData length must be divisible by four");
            }

            // The 20 bytes are the 12-byte header, the reserved zero word and the checksum word.
            byte[] raw = new byte[20 + requestData.Length];
            int offset = 0;


            System.Array.Copy(BitConverter.GetBytes(syncWord), raw, 4);
            offset += 4;

            System.Array.Copy(BitConverter.GetBytes(this.NetworkID), 0,raw, offset, 2);
            offset += 2;

            System.Array.Copy(BitConverter.GetBytes(this.PacketSerialNumber), 0, raw, offset, 2);
            offset += 2;

            // The flags are ORed into the CommandID property itself, so they stay after the call.
            // For example, 0x0300 becomes 0x2300. Clearing RequestResponse afterwards does not
            // remove a bit that is already set.
            if (this.RequestResponse)
            {
                this.CommandID |= 0x2000;
            }

            if (this.RequestAck)
            {
                this.CommandID |= 0x1000;
            }

            System.Array.Copy(BitConverter.GetBytes(this.CommandID), 0, raw, offset, 2);
            offset += 2;

            // The length is 4 plus the payload words. An 8-byte payload gives 6, and Response
            // turns that back into 4 + 6 * 4 = 28 bytes, which equals raw.Length.
            System.Array.Copy(BitConverter.GetBytes((UInt16)(4 + requestData.Length / 4)), 0, raw, offset, 2);
            offset += 2;

            System.Array.Copy(requestData, 0, raw, offset, requestData.Length);
            offset += requestData.Length;

            // This leaves the word before the checksum as zeros. Those zeros are still inside the
            // summed range.
            offset += 4;

            // The sum covers every byte after the sync word up to, but not including, the last 4
            // bytes. Its negation is stored there. If the bytes sum to 1000, the value -1000 is
            // written, and the receiver's sum plus this value is 0.
            System.Array.Copy(BitConverter.GetBytes(Request.TwosComplement(Request.SumBytes(raw, 4, raw.Length - 8))), 0, raw, offset, 4);
            return raw;
        }


        /// <summary>
        /// Passes the whole buffer length as the count.
        /// </summary>
        public static int SumBytes(byte[] buffer, int offset)
        {
            return SumBytes(buffer, offset, buffer.Length);
        }

        /// <summary>
        /// Returns 0 instead of throwing when the buffer is null or offset + count runs past its
        /// end.
        /// </summary>
        public static int SumBytes(byte[] buffer, int offset, int count)
        {
            int sum = 0;
            if (buffer != null)
            {
                if (buffer.Length >= offset + count)
                {
                    for (int i = offset; i < offset + count; i++)
                    {
                        sum += buffer[i];
                    }
                }
            }

            return sum;
        }

        /// <summary>
        /// Plain integer negation: the checksum is chosen so that adding it to the byte sum gives
        /// zero.
        /// </summary>
        public static int TwosComplement(int value)
        {
            return -value;
        }

        public bool RequestAck { get; set; }

        public bool RequestResponse { get; set; }

        public UInt16 NetworkID { get; set; }

        public UInt16 PacketSerialNumber { get; set; }

        /// <summary>
        /// Holds the command code in the low bits, plus any 0x2000 and 0x1000 flags that
        /// ToByteArray ORs in.
        /// </summary>
        public UInt16 CommandID { get; set; }

        public static byte[] ZeroBytes
        {
            get
            {
                return Request.zeroBytes;
            }
        }

        public static UInt32 SyncWord
        {
            get
            {
                return Request.syncWord;
            }
        }

        public Ralsalio3DRequestEnum RequestType { get; protected set; }
    }
}
