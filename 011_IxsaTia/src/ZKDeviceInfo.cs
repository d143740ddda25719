/*
 * Parses comma-separated device lines, starting at a given index, into a dictionary keyed by
 * serial number. Blank lines, lines without exactly four fields and lines with an empty second
 * field are skipped.
 */
using System;
using System.Collections.Generic;


namespace IxsaTia
{
	class ZKDeviceInfo
	{
		public bool Connected { get; set; }
		public string SerialNumber { get; set; }
		public string IpAddress { get; set; }
		public string DateTime { get; set; }

		public static Dictionary<string, ZKDeviceInfo> Initialise(int iStartIndex ,string[] info)
		{
			Dictionary<string, ZKDeviceInfo> infos = null;
			// Returns null, not an empty dictionary, for this input or when no line qualifies.
			if (info == null || info.Length < 1 || iStartIndex < 0 || iStartIndex >= info.Length)
				return infos;

			for(int i=iStartIndex; i<info.Length ; i++)
			{
				var line = info[i].TrimEnd('\r');

				if (string.IsNullOrWhiteSpace(line))
					continue;

				var data = line.Split(',');
				if (data == null || data.Length != 4)
					continue;

				if (string.IsNullOrWhiteSpace(data[1]))
					continue;

				var dInfo = new ZKDeviceInfo();

				// Attributes
				int connected = 0;
				int.TryParse(data[0], out connected);
				// Any nonzero number counts as connected, and unparsable text counts as 0.
				dInfo.Connected = connected != 0;

				dInfo.SerialNumber = data[1].Trim();
				dInfo.IpAddress = data[2].Trim();
				dInfo.DateTime = data[3].Trim();

				if (infos == null)
					infos = new Dictionary<string, ZKDeviceInfo>();

				// When a serial number repeats, the later line replaces the earlier one.
				if (infos.ContainsKey(dInfo.SerialNumber))
					infos[dInfo.SerialNumber] = dInfo;
				else
					infos.Add(dInfo.SerialNumber, dInfo);
			}
			

			return infos;
		}
	}
}
