/*
 * Decodes device packets. TryParse scans a buffer for the sync word and checks that the whole
 * packet is present and that its checksum sums to zero. It then passes the packet to
 * FromByteArray(buffer, offset, count). That method reads the header, picks a subclass from the
 * command code, sets the header-derived properties and hands the payload alone to the subclass's
 * protected FromByteArray override. Packet size is derived from the length field as 4 + packetLen
 * * 4 bytes, which matches how Request writes it.
 */
using System;

namespace AlroRio
{
    internal abstract class Response
    {
        /// <summary>
        /// Builds a typed response from a packet starting at offset. It returns null when the bytes
        /// are too few, the sync word differs, the packet runs past the buffer, or the command code
        /// is not in the switch.
        /// </summary>
        public static Response FromByteArray( byte[] buffer, int offset, int count)
        {
            Response ret = null;

            // 20 bytes is the smallest packet: a 12-byte header, a zero word and a checksum.
            if (buffer != null && buffer.Length >= offset + count && count >= 20 )
            {
                //We have enough bytes, now we need to make sure that they are a valid header
                int idx = offset;
                // Fields are read in host byte order through BitConverter, which is the same order
                // Request writes them in.
                uint syncWord = BitConverter.ToUInt32(buffer, idx);

                if (syncWord == Request.SyncWord)
                {
                    idx += 4;

                    UInt16 networkId = BitConverter.ToUInt16(buffer, idx);
                    idx += 2;
                    UInt16 temp;
                    temp = BitConverter.ToUInt16(buffer, idx);
                    idx += 2;
                    UInt16 actionCommandReturn = BitConverter.ToUInt16(buffer, idx);
                    idx += 2;
                    // This is a count of 32-bit words. Request writes 4 plus the payload words.
                    UInt16 packetLen = BitConverter.ToUInt16(buffer, idx);
                    idx += 2;

                    //bytes contains each part of the packet except for the 'sync', 'checksum', and 'checksum compliment' sections
                    int bytes = 4 + packetLen * 4;

                    // This check uses the buffer's length, not count, so the packet only has to
                    // fit in the buffer.
                    if (buffer.Length >= offset + bytes)
                    {
                        // The 0xFFF mask drops the flag bits in the top nibble. For example,
                        // 0x6300 becomes 0x0300 and maps to GetDeviceStatusResponse. An unlisted
                        // code leaves ret null.
                        switch ((UInt16)(actionCommandReturn & 0xFFF))
                        {
                            case 0x0300: // GetDeviceStatus
                                ret = new GetDeviceStatusResponse();
                                break;
                            case 0x04B8: // StartEnrollment
                                ret = new StartEnrollmentResponse();
                                break;
                            case 0x046C: // DownloadIndexedTemplate
                                ret = new DownloadIndexedTemplateResponse();
                                break;
                            case 0x0469: // EraseTemplates
                                ret = new EraseTemplatesResponse();
                                break;
                            case 0x0822: // SetDateTime
                                ret = new SetDateTimeResponse();
                                break;
                            case 0x08E2: // GetTransactionLog
                                ret = new GetTransactionLogResponse();
                                break;
                            case 0x0740: // EraseTransactionLog
                                ret = new EraseTransactionLogResponse();
                                break;
                            case 0x0305: // SoftReboot
                                ret = new SoftRebootResponse();
                                break;
                            case 0x07E0: // SetBioManagerWiegand
                                ret = new SetBioManagerWiegandResponse();
                                break;
                            case 0x07E2: // ResetCustomWiegand
                                ret = new ResetCustomWiegandResponse();
                                break;
                            case 0x07E6: // SetWiegandEventOutFormat
                                ret = new SetWiegandEventOutFormatResponse();
                                break;
                            case 0x07E8: // ResetWiegandEventOutFormat
                                ret = new ResetWiegandEventOutFormatResponse();
                                break;
                            case 0x0738: // GetExtendedID
                                ret = new GetExtendedIDResponse();
                                break;
                            case 0x0788: // SetExtendedID
                                ret = new SetExtendedIDResponse();
                                break;
                            case 0x079B: // SetFingerFormat
                                ret = new SetFingerFormatResponse();
                                break;
                            case 0x074E: // SetPasswordMode
                                ret = new SetPasswordModeResponse();
                                break;
                            case 0x0860: // SetTimeAndAttendanceMode
                                ret = new SetTimeAndAttendanceModeResponse();
                                break;
                            case 0x048C: // SetWiegandParameters
                                ret = new SetWiegandParametersResponse();
                                break;
                            case 0x0706: //GetDeviceInformation
                                ret = new GetDeviceInformationResponse();
                                break;
                            case 0x0742: // GetNumberOfTransactionLogs
                                ret = new GetNumberOfTransactionLogsResponse();
                                break;
                            case 0x04D4: // GetDeviceType
                                ret = new GetDeviceTypeResponse();
                                break;
                            case 0x0699: // ESIGetReadOnlyMode
                                ret = new ESIGetReadOnlyModeResponse();
                                break;
                            case 0x0675: // ESIHostMode
                                ret = new ESIHostModeResponse();
                                break;
                            case 0x079A: // GetFingerDataFormat
                                ret = new GetFingerDataFormatResponse();
                                break;
                            case 0x07B5: // GetLEDControlByPACS
                                ret = new GetLEDControlByPACSResponse();
                                break;
                            case 0x072E: // GetBiometricMode
                                ret = new GetBiometricModeResponse();
                                break;
                            case 0x09F2: //SetSensorConfiguration
                                ret = new SetSensorConfigurationResponse();
                                break;
                            case 0x0863: // SetTimeAndAttendanceMessageTimeout
                                ret = new SetTimeAndAttendanceMessageTimeoutResponse();
                                break;
                            case 0x0866: // SetTimeAndAttendanceMessageText
                                ret = new SetTimeAndAttendanceMessageTextResponse();
                                break;
                            case 0x0993: //GetSSLConnectionMode
                                ret = new GetSSLConnectionModeResponse();
                                break;
                            case 0x09BE: // Set Realtime Monitor mode
                                ret = new SetRealtimeMonitorModeResponse();
                                break;
                            case 0x08C3: // GetNetworkConfiguration
                                ret = new GetNetworkConfigurationResponse();
                                break;
                        }
                        
                        if (ret != null)
                        {

                            ret.NetworkID = networkId;
                            // Note that this assigns the length word read above to
                            // PacketSerialNumber.
                            ret.PacketSerialNumber = packetLen;
                            ret.CommandID = (ushort)(actionCommandReturn & 0xFFF);
                            // Bit 15 sets AckPacket and bit 14 sets ErrorPacket. For example,
                            // 0x4300 gives ErrorPacket true and AckPacket false.
                            ret.AckPacket = ((actionCommandReturn & 0x8000) >> 12) == 0x8;
                            ret.ErrorPacket = ((actionCommandReturn & 0x4000) >> 12) == 0x4;

                            // The payload is the length minus the four header-and-trailer words. A
                            // length of 6 gives 8 bytes. A length of 4 or less gives no payload,
                            // so the subclass parser is never called and its defaults stay.
                            byte[] data = (packetLen > 4 ? new byte[(packetLen - 4) * 4] : Request.ZeroBytes);
                            if (data.Length > 0)
                            {
                                // The payload starts 12 bytes after offset, right after the length
                                // field.
                                System.Array.Copy(buffer, idx, data, 0, data.Length);
                                ret.FromByteArray(data);
                                // The error code is read from the first payload word after the
                                // subclass has parsed the same bytes, so on an error reply the
                                // subclass properties hold whatever it decoded from those bytes.
                                if (ret.ErrorPacket && data.Length >= 4)
                                {
                                    ret.ErrorCode = (Ralsalio3DErrorCodeEnum)BitConverter.ToInt32(data, 0);
                                }
                                idx += data.Length;
                            }

                            int checksum = Request.SumBytes(buffer, offset + 4, bytes - 8);
                            idx += 4;
                            int checksum2c = BitConverter.ToInt32(buffer, idx);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Searches the first maxBytesToParse bytes for a packet whose checksum holds and returns
        /// the first one FromByteArray can type. It returns null if none is found, or if buffer is
        /// null or shorter than maxBytesToParse.
        /// </summary>
        public static Response TryParse(byte[] buffer, int maxBytesToParse, out int bytesParsed)
        {
            bytesParsed = 0;
            Response ret = null;

            // Fewer than 20 bytes cannot hold even an empty packet, so no search is made.
            if (buffer != null && buffer.Length >= maxBytesToParse && maxBytesToParse >= 20)
            {
                
                int startOfSearch = 0;
                int idx = startOfSearch;
				
                // The loop stops once fewer than 20 bytes remain from the search point or a
                // response has been built.
                while (startOfSearch + 20 <= maxBytesToParse && ret == null)
                {
                    // At the top of each pass idx equals startOfSearch, so this reads the
                    // candidate sync word.
                    uint syncWord = BitConverter.ToUInt32(buffer, idx);
                    idx += 4;

                    if (syncWord == Request.SyncWord)
                    {
                        // Skips the network ID, serial and command fields, since only the length
                        // is needed to find the checksum.
                        idx += 2;
                        idx += 2;
                        idx += 2;
                        UInt16 packetLen = BitConverter.ToUInt16(buffer, idx);
                        idx += 2;

                        //bytes contains each part of the packet except for the 'sync', 'checksum', and 'checksum compliment' sections
                        int bytes = 4 + packetLen * 4;
                        
                        // A packet that would extend past maxBytesToParse is not checked. The
                        // search moves past its header instead.
                        if (maxBytesToParse >= startOfSearch + bytes)
                        {
                            if (packetLen > 4)
                            {
                                // With packetLen 6, this skips 8 payload bytes, and idx then
                                // points at the reserved zero word.
                                idx += (packetLen - 4) * 4; //skip the data blob since we only care about to header and checksums
                            }
                            // This sums the same range Request.ToByteArray summed: everything
                            // after the sync word except the last 4 bytes.
                            int checksum = Request.SumBytes(buffer, startOfSearch + 4, bytes - 8);
                            idx += 4;
                            int checksum2c = BitConverter.ToInt32(buffer, idx);
                            idx += 4;

                            // Request stores the negated sum, so a valid packet adds up to exactly
                            // 0.
                            if (checksum + checksum2c == 0)
                            {
                                // bytesParsed is the matched packet's own length and does not
                                // include bytes skipped before its sync word. It is set even when
                                // FromByteArray returns null for an unlisted command, and in that
                                // case the search goes on.
                                ret = FromByteArray(buffer, startOfSearch, (bytesParsed = idx - startOfSearch));
                            }
                        }
                    }
                    // A non-sync word advances the search by 4 bytes. An incomplete packet
                    // advances it past its 12-byte header, and a checked packet advances it past
                    // the whole packet.
                    startOfSearch = idx;
                }
            }

            return ret;
        }

        

        /// <summary>
        /// By default the payload is ignored. Response types that carry data override this and
        /// receive only the payload bytes.
        /// </summary>
        protected virtual void FromByteArray(byte[] buffer)
        {

        }

        /// <summary>
        /// True when bit 15 of the received command word is set.
        /// </summary>
        public bool AckPacket { get; private set; }

        /// <summary>
        /// True when bit 14 of the received command word is set.
        /// </summary>
        public bool ErrorPacket { get; private set; }


        /// <summary>
        /// This is set only for an error packet with at least 4 payload bytes. Otherwise it keeps
        /// the enum's default value.
        /// </summary>
        public Ralsalio3DErrorCodeEnum ErrorCode
        {
            get;
            private set;
        }

        public UInt16 NetworkID { get; set; }

        public UInt16 PacketSerialNumber { get; set; }

        public UInt16 CommandID { get; set; }
    }
}
