using System;
using System.Linq;
using System.Text;

namespace RendaVan
{
    /// <summary>
    /// Packs an enquiry key and an ASCII xml text into one byte block and back. Both sides must use
    /// the same bFromWebService flag, which picks the seeds, byte orders and padding counts.
    /// </summary>
    class ExtractCompact
	{
		private bool _bFromWebService;
		private UInt16 _ushCRC;
		protected Byte[] _byteData = new Byte[5];
		private Byte[] _byteWeights = new Byte[5];
		private UInt16 _ushAdditionalbytes = 5;
		protected string _Key = "ProductKey";
		public ExtractCompact(bool bFromWebService)
		{
			_bFromWebService = bFromWebService;
			// These seed bytes feed MakeWeights; changing one makes existing blocks unreadable.
			if (_bFromWebService)
			{
				_byteData[0] = 0xFA;	// 250
				_byteData[1] = 0x38;	// 56
				_byteData[2] = 0x93;	// 147
				_byteData[3] = 0xBC;	// 188
				_byteData[4] = 0x75;	// 117
			}
			else
			{
				_byteData[0] = 0x67;	// 103
				_byteData[1] = 0xda;	// 218
				_byteData[2] = 0xbf;	// 191
				_byteData[3] = 0x32;	// 50
				_byteData[4] = 0x95;	// 149
			}
			_ushAdditionalbytes = 5;
		}
		
		/// <summary>
		/// Shifts one byte into a 16-bit CRC, high bit first. The register sits in bits 8..23,
		/// above the new byte.
		/// </summary>
		private static UInt16 CrcUpdate(UInt16 ushCrc, Byte byteChar)
		{
			UInt64 ui64Value;
			ui64Value = ((UInt64)ushCrc << 8) + byteChar;
			for (int i = 0; i < 8; i++)
			{
				// shift
				ui64Value = (ui64Value << 1);

				// check for a carry
				if ((ui64Value & (UInt64)0x1000000) != 0)
				{
					// XOR result to bit pattern
					ui64Value = ui64Value ^ (UInt64)0x1801600;
				}
			}
			return (UInt16)((ui64Value & (UInt64)0xFFFF00) >> 8);
		}

		private static UInt16 CrcFinish(UInt16 shCrc)
		{
			// Two zero bytes push the last input bits fully through the register.
			return CrcUpdate(CrcUpdate(shCrc, 0), 0);
		}

		private static UInt16 PartCrc(Byte[] byteData)
		{
			if (byteData == null || byteData.Length < 1)
			{
				return 0;
			}
			UInt16 ushCrc = 0;
			// Bytes are fed from last to first; reversing the order changes every CRC.
			for (int i = byteData.Length - 1; i > -1; i--)
			{
				ushCrc = CrcUpdate(ushCrc, byteData[i]);
			}
			return ushCrc;
		}

		/// <summary>
		/// The seed is fed after the data, low byte first. Null or empty data gives 0.
		/// </summary>
		private static UInt16 CalculateCrc(Byte[] byteData, UInt16 ushCrc)
		{
			if (byteData == null || byteData.Length < 1)
			{
				return 0;
			}
			UInt16 ushPartCrc = PartCrc(byteData);
			Byte byteLow = (Byte)(ushCrc & 0xFF);
			Byte byteHigh = (Byte)(ushCrc >> 8);
			return CrcFinish(CrcUpdate(CrcUpdate(ushPartCrc, byteLow), byteHigh));
		}

		private static UInt16 CalculateCrc(string data, UInt16 ushCrc)
		{
			if (string.IsNullOrWhiteSpace(data))
			{
				return 0;
			}
			UInt16 ushPartCrc = PartCrc(Encoding.ASCII.GetBytes(data));
			Byte byteLow = (Byte)(ushCrc & 0xFF);
			Byte byteHigh = (Byte)(ushCrc >> 8);
			return CrcFinish(CrcUpdate(CrcUpdate(ushPartCrc, byteLow), byteHigh));
		}
		
		/// <summary>
		/// Padding count comes from ushValue % 5, and both modes use 8 to 16 in different orders.
		/// Example: 45678 % 5 = 3 gives 14 for the web service, else 10.
		/// </summary>
		private void MakeAdditonalbytesCount(UInt16 ushValue)
		{
			switch(ushValue % 5)
			{
				case 0:
					if (_bFromWebService)
					{
						_ushAdditionalbytes = 10;
					}
					else
					{
						_ushAdditionalbytes = 16;
					}
					break;
				case 1:
					if (_bFromWebService)
					{
						_ushAdditionalbytes = 16;
					}
					else
					{
						_ushAdditionalbytes = 8;
					}
					break;	
				case 2:
					if (_bFromWebService)
					{
						_ushAdditionalbytes = 8;
					}
					else
					{
						_ushAdditionalbytes = 12;
					}
					break;
				case 3:
					if (_bFromWebService)
					{
						_ushAdditionalbytes = 14;
					}
					else
					{
						_ushAdditionalbytes = 10;
					}
					break;
				case 4:
					if (_bFromWebService)
					{
						_ushAdditionalbytes = 12;
					}
					else
					{
						_ushAdditionalbytes = 14;
					}
					break;	
				default:
					return;
			}
		}

		/// <summary>
		/// Weights, seed CRC and padding count must come from the same key on both sides.
		/// </summary>
		private void MakeWeights(string DeviceSN)
		{
			_ushCRC = 45678;
			_ushAdditionalbytes = 5;
			// Without a key the seed bytes are the weights and the CRC stays 45678.
			if (string.IsNullOrWhiteSpace(DeviceSN))
			{
				// no device SN given, use Data as weight
				Buffer.BlockCopy(_byteData, 0, _byteWeights, 0, _byteWeights.Length);
				MakeAdditonalbytesCount(_ushCRC);
				return;
			}
			// calculate the Weights
			_ushCRC = CalculateCrc(DeviceSN, 0);
			int iHigh = (Byte)(_ushCRC >> 8);
			int iLow = (Byte)(_ushCRC & 0xFF);

			// Web service mode swaps the CRC halves; all sums wrap modulo 256.
			if (_bFromWebService)
			{
				iHigh = (Byte)(_ushCRC & 0xFF);
				iLow = (Byte)(_ushCRC >> 8);
				_byteWeights[0] = (Byte)(_byteData[0] - iLow);
				_byteWeights[1] = (Byte)(_byteData[1] - iHigh);
				_byteWeights[2] = (Byte)(_byteData[2] - iHigh);
				_byteWeights[3] = (Byte)(_byteData[3] + iHigh + iLow);
				_byteWeights[4] = (Byte)(_byteData[4] + iLow);
			} else
			{
				_byteWeights[0] = (Byte)(_byteData[0] + iHigh);
				_byteWeights[1] = (Byte)(_byteData[1] - iLow);
				_byteWeights[2] = (Byte)(_byteData[2] + iLow);
				_byteWeights[3] = (Byte)(_byteData[3] + iHigh + iLow);
				_byteWeights[4] = (Byte)(_byteData[4] - iLow);
			}
			MakeAdditonalbytesCount(_ushCRC);
		}

		/// <summary>
		/// Length comes from _ushAdditionalbytes at call time, and each byte is in 1..254.
		/// </summary>
		private void MakeRandomAdditionalbytes(out Byte[] byteData)
		{
			byteData = new Byte[_ushAdditionalbytes];
			Random rndObj = new Random();
			// skip value 0
			rndObj.Next(0, 254);		// 254 is exclusive, 0 is inclusive
			for (int i = 0;i<_ushAdditionalbytes; i++)
			{
				byteData[i] = (Byte)(rndObj.Next(0, 254) + 1);	// do not use 0
			}
		}

		/// <summary>
		/// Output is the key block, data CRC, xml length, value length, xml bytes and random
		/// padding, with 16-bit values low byte first. Fails on empty input or over 65535 bytes.
		/// </summary>
		public bool CompactData(string enquiryKey, string xml, out Byte[] byteCompactData)
		{
			byteCompactData = null;
			if (string.IsNullOrWhiteSpace(enquiryKey) || string.IsNullOrWhiteSpace(xml))
			{
				return false;
			}

			// get compacted Key and add it to the end of the export
			Byte[] byteKey = null;
			CompactSN(enquiryKey, out byteKey);
			if (byteKey == null || byteKey.Length < 1)
			{
				return false;
			}

			// Must follow CompactSN, which leaves the key padding count in _ushAdditionalbytes.
			MakeWeights(enquiryKey);

			int iDataLength = xml.Length;
			int sizeUInt16 = 2;
			// Three 16-bit fields: the CRC and two lengths. Example: 100 chars and 14 padding
			// bytes give 120; byteValue gets 118, without the CRC.
			int iValueLength = 3 * sizeUInt16 + iDataLength + _ushAdditionalbytes;

			// max size is UInt16
			if (iValueLength + byteKey.Length > 65535)
			{
				return false;
			}

			Byte[] byteValue = new Byte[iValueLength - sizeUInt16];
			byteValue[0] = (Byte)(iDataLength & 0xFF);
			byteValue[1] = (Byte)((iDataLength >> 8) & 0xFF);
			byteValue[2] = (Byte)(iValueLength & 0xFF);
			byteValue[3] = (Byte)((iValueLength >> 8) & 0xFF);
			Byte[] byteData = Encoding.ASCII.GetBytes(xml);
			Buffer.BlockCopy(byteData, 0, byteValue, 4, iDataLength);
			byteData = null;
			MakeRandomAdditionalbytes(out byteData);
			Buffer.BlockCopy(byteData, 0, byteValue, 2 * sizeUInt16 + iDataLength, (int)_ushAdditionalbytes);

			// modify the data randomly
			iValueLength = iValueLength - sizeUInt16;
			// The weight is picked by position mod 5, headers and padding included. ExtractData
			// undoes each with the same weight and the opposite sign, so both tables change
			// together.
			if (_bFromWebService)
			{
				for (int i = 0; i < iValueLength; i++)
				{
					switch (i % 5)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[4]); break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[3]); break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[0]); break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[2]); break;
						case 4:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[1]); break;
						default:
							break;
					}
				}
			} else
			{
				for (int i = 0; i < iValueLength; i++)
				{
					switch (i % 5)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[1]); break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[3]); break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[4]); break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[0]); break;
						case 4:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[2]); break;
						default:
							break;
					}
				}
			}

			// calculate CRC of the modified data and save it at front of resulting data
			UInt16 ushValueCRC = CalculateCrc(byteValue, _ushCRC);
			iValueLength = iValueLength + sizeUInt16;
			byteCompactData = new Byte[iValueLength + byteKey.Length];
			// The CRC was taken over the shifted bytes, seeded with the key CRC, so only the same
			// key verifies it.
			byteCompactData[byteKey.Length] = (Byte)(ushValueCRC & 0xFF);
			byteCompactData[byteKey.Length + 1] = (Byte)((ushValueCRC >> 8) & 0xFF);

			// save Key at start and modified Data after the CRC, this is the compacted Data
			Buffer.BlockCopy(byteKey, 0, byteCompactData, 0, byteKey.Length);
			Buffer.BlockCopy(byteValue, 0, byteCompactData, byteKey.Length + sizeUInt16, byteValue.Length);
			return true;
		}
		
		/// <summary>
		/// Fails unless the key block, data CRC, both lengths and the embedded key element all
		/// agree.
		/// </summary>
		public bool ExtractData(Byte[] byteCompactData, out string enquiryKey, out string xml)
		{			
			enquiryKey = null;
			xml = null;
			if (byteCompactData == null || byteCompactData.Length < 1)
			{
				return false;
			}

			// extract key and verify its integrity, iProduckKeyCompactSize will be set for the correct start of Data
			int iProduckKeyCompactSize;
			if (!ExtractSN(byteCompactData, out enquiryKey, out iProduckKeyCompactSize))
			{
				return false;
			}

			int sizeUInt16 = 2;
			// Room is needed for the data CRC and the data length field.
			if (iProduckKeyCompactSize < 1 ||  iProduckKeyCompactSize + 2 * sizeUInt16 > byteCompactData.Length)
			{
				return false;
			}

			// Runs only after ExtractSN, which overwrites _ushAdditionalbytes with the key padding
			// count.
			MakeWeights(enquiryKey);

			// extract the Data and verify its integrity
			Byte[] byteValue = new Byte[byteCompactData.Length - iProduckKeyCompactSize -sizeUInt16];
			Buffer.BlockCopy(byteCompactData, iProduckKeyCompactSize + sizeUInt16, byteValue, 0, byteValue.Length);
			UInt16 ushCRC = (UInt16)(byteCompactData[iProduckKeyCompactSize] | byteCompactData[iProduckKeyCompactSize + 1] << 8);
			// Checked on the shifted bytes, before they are reverted.
			if (CalculateCrc(byteValue, _ushCRC) != ushCRC)
			{
				return false;
			}

			// revert the random modifications
			if (_bFromWebService)
			{
				for (int i = 0; i < byteValue.Length; i++)
				{
					switch (i % 5)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[4]); break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[3]); break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[0]); break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[2]); break;
						case 4:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[1]); break;
						default:
							break;
					}
				}
			} else
			{
				for (int i = 0; i < byteValue.Length; i++)
				{
					switch (i % 5)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[1]); break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[3]); break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] + _byteWeights[4]); break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[0]); break;
						case 4:
							byteValue[i] = (Byte)(byteValue[i] - _byteWeights[2]); break;
						default:
							break;
					}
				}
			}

			// get the correct start for the real Data
			int iDataLength = (ushort)(byteValue[0] | byteValue[1] << 8);
			int iValueLength = (ushort)(byteValue[2] | byteValue[3] << 8);
			// The stored value length counts the CRC, so it must be byteValue.Length + 2 and match
			// the padding derived from the key.
			if (iDataLength < 0 || iDataLength > iValueLength || iValueLength-sizeUInt16 != byteValue.Length || iValueLength != 3 * sizeUInt16 + iDataLength + _ushAdditionalbytes)
			{
				return false;
			}

			// copy the real data starting at 4
			byte[] byteData = new byte[byteValue.Length - 2 * sizeUInt16 - _ushAdditionalbytes];
			Buffer.BlockCopy(byteValue, 2 * sizeUInt16, byteData, 0, byteData.Length);
			xml = Encoding.ASCII.GetString(byteData);

			// verfification of the xml code for embedded Key
			string strStart = string.Format("<{0}>", _Key);
			string strEnd = string.Format("</{0}>", _Key);
			string strXML = xml;
			int iStart = strXML.IndexOf(strStart);
			int iEnd = strXML.IndexOf(strEnd);
			// The first start and end tag are used; the end must follow with text between.
			if (iStart < 0 || iEnd < 0 || iEnd <= iStart + strStart.Length)
			{
				return false;
			}

			// check if the old Key is correct too, this is a 2nd verification
			string strEncryptedKey = strXML.Substring(iStart + strStart.Length, iEnd - iStart - strStart.Length);
			// Ordinal, case-sensitive comparison.
			if (strEncryptedKey.Equals(enquiryKey))
			{
				return true;
			}
			return false;
		}

		// byte 0, 1        | CRC of the following data, seeded with the random value
		// byte 2, 3, 4, 5  | Device SN length and random value
		// byte 6 ... n     | modified Device SN
		// byte n+1 ... m   | random value
		// different sequemces depending on we work with Web Service or Device
		private bool CompactSN(string DeviceSN, out Byte[] byteSN)
		{
			// Header order for the web service is random high, length high, random low, length
			// low; otherwise random high, length low, length high, random low. The padding count
			// is not stored.
			byteSN = null;
			if (string.IsNullOrWhiteSpace(DeviceSN))
			{
				return false;
			}

			// makeadditional bytes for encoding
			UInt16 sizeUInt16 = 2;
			Byte[] byteRandom = null;
			// additional bytes for SN will be limited to 2 bytes
			_ushAdditionalbytes = 2;
			// With the count forced to 2 this yields exactly the two random bytes for the seed and
			// the padding count.
			MakeRandomAdditionalbytes(out byteRandom);
			UInt16 ushValue = (UInt16)(byteRandom[0] | byteRandom[1] << 8);
			MakeAdditonalbytesCount(ushValue);

			UInt16 ushDataLength = (UInt16)DeviceSN.Length;
			int iValueLength = 3 * sizeUInt16 + ushDataLength + _ushAdditionalbytes;
			// Example: a 10-char key with 12 padding bytes gives 28; byteData is 26 and byteSN is
			// 28.
			if (ushDataLength < 2 || iValueLength > 65535)
			{
				return false;
			}

			// fill in the lengths as a byte array
			Byte[] byteLengths = new Byte[2];
			byteLengths[0] = (Byte)(ushDataLength & 0xFF);
			byteLengths[1] = (Byte)(ushDataLength >> 8);

			// build up the byte array, rearange the bytes depending on we work with Web Service or Device
			Byte[] byteData = new Byte[iValueLength - sizeUInt16];
			if (_bFromWebService)
			{
				byteData[0] = byteRandom[1];
				byteData[1] = byteLengths[1];
				byteData[2] = byteRandom[0];
				byteData[3] = byteLengths[0];
			} else
			{
				byteData[0] = byteRandom[1];
				byteData[1] = byteLengths[0];
				byteData[2] = byteLengths[1];
				byteData[3] = byteRandom[0];
			}

			// DeviceSN as bytes, this is the raw data
			Byte[] byteValue = Encoding.ASCII.GetBytes(DeviceSN);
			Byte[] byteAdditional = null;
			MakeRandomAdditionalbytes(out byteAdditional);
			// modify the data depending on we work with Web Service or Device
			if (_bFromWebService)
			{
				// Each SN byte shifts by a header byte picked by position mod 4; ExtractSN
				// reverses it.
				for (int i = 0; i < ushDataLength; i++)
				{
					switch (i % 4)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] + byteRandom[0]);	break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] - byteLengths[0]);	break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] - byteRandom[1]);	break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] + byteLengths[1]);	break;
						default:
							break;
					}
				}
			} else
			{
				for (int i = 0; i < ushDataLength; i++)
				{
					switch (i % 4)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] - byteLengths[1]);	break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] - byteLengths[0]);	break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] + byteRandom[1]);	break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] + byteRandom[0]);	break;
						default:
							break;
					}
				}
			}

			// add the modified bytes to other data, first is byteData / Additional bytes, next comes the modified DeviceSN, after there is byteAdditional / Additional bytes
			Buffer.BlockCopy(byteValue, 0, byteData, 2 * sizeUInt16, byteValue.Length);
			Buffer.BlockCopy(byteAdditional, 0, byteData, byteValue.Length + 2 * sizeUInt16, byteAdditional.Length);

			// calculate the CRC to make sure the Device SN will not be manipulated
			UInt16 ushValueCRC = CalculateCrc(byteData, ushValue);
			byteSN = new Byte[byteData.Length + sizeUInt16];
			byteSN[0] = (Byte)(ushValueCRC & 0xFF);
			byteSN[1] = (Byte)(ushValueCRC >> 8);
			Buffer.BlockCopy(byteData, 0, byteSN, sizeUInt16, byteData.Length);
			return true;
		}

		/// <summary>
		/// Returns the full key block size, CRC included, so ExtractData finds the data CRC.
		/// </summary>
		private bool ExtractSN(Byte[] compactData, out string DeviceSN, out int iProduckKeyCompactSize)
		{
			DeviceSN = null;
			iProduckKeyCompactSize = 0;
			int sizeUInt16 = 2;
			// The CRC and the 4-byte header must be present.
			if (compactData == null || compactData.Length < 3 * sizeUInt16)
			{
				return false;
			}

			// get length and Additonal count from the data and rearange them
			Byte[] byteSize = new Byte[2];
			Byte[] byteAdditional = new Byte[2];
			if (_bFromWebService)
			{
				byteAdditional[1] = compactData[2];
				byteSize[1] = compactData[3];
				byteAdditional[0] = compactData[4];
				byteSize[0] = compactData[5];
			} else
			{
				byteAdditional[1] = compactData[2];
				byteSize[0] = compactData[3];
				byteSize[1] = compactData[4];
				byteAdditional[0] = compactData[5];
			}

			// get the length and additional count, correct them to Uint16
			UInt16 ushDataLength = (UInt16)(byteSize[0] | byteSize[1] << 8);
			UInt16 ushAdditonal = (UInt16)(byteAdditional[0] | byteAdditional[1] << 8);
			if (ushDataLength < 2)
			{
				// must be at least 2
				return false;
			}

			UInt16 ushValueCRC = (UInt16)(compactData[0] | compactData[1] << 8);
			// The count is rederived from the random value, so changing MakeAdditonalbytesCount
			// breaks existing blocks.
			MakeAdditonalbytesCount(ushAdditonal);
			// Header, SN and padding: for the 10-char example 4 + 10 + 12 = 26, giving a key block
			// size of 28.
			int iValueLength = 2 * sizeUInt16 + ushDataLength + _ushAdditionalbytes;

			// byte[4] is begin of the DeviceSN, all data must fit into the byte value
			if (iValueLength + sizeUInt16 > compactData.Length)
			{
				return false;
			}
			Byte[] byteData = new Byte[iValueLength];
			Buffer.BlockCopy(compactData, sizeUInt16, byteData, 0, iValueLength);
			// test the CRC of the data
			if (CalculateCrc(byteData, ushAdditonal) != ushValueCRC)
			{
				return false;
			}

			// iProduckKeyCompactSize will be offset +2 for the first test, so skip it therefore in calculation
			iProduckKeyCompactSize = iValueLength + sizeUInt16;

			// extra the modified DeviceSN
			Byte[] byteValue = new Byte[ushDataLength];
			// The SN starts after the CRC and the 4-byte header.
			Buffer.BlockCopy(compactData, 3 * sizeUInt16, byteValue, 0, ushDataLength);
			// revert the modification for the Device SN depending on Web Service or Device
			if (_bFromWebService)
			{
				for (int i = 0; i < ushDataLength; i++)
				{
					switch (i % 4)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] - byteAdditional[0]);	break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] + byteSize[0]);	break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] + byteAdditional[1]);	break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] - byteSize[1]);	break;
						default:
							break;
					}
				}
			} else
			{
				for (int i = 0; i < ushDataLength; i++)
				{
					switch (i % 4)
					{
						case 0:
							byteValue[i] = (Byte)(byteValue[i] + byteSize[1]);	break;
						case 1:
							byteValue[i] = (Byte)(byteValue[i] + byteSize[0]);	break;
						case 2:
							byteValue[i] = (Byte)(byteValue[i] - byteAdditional[1]);	break;
						case 3:
							byteValue[i] = (Byte)(byteValue[i] - byteAdditional[0]);	break;
						default:
							break;
					}
				}
			}

			// DeviceSN as string
			DeviceSN = Encoding.ASCII.GetString(byteValue);
			return true;
		}
	}
}
