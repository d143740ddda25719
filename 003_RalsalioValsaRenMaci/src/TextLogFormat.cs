/*
 * Text log format versions for COM, with V1 as 0 and V2 as 1.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("F525AB11-6226-4586-AA82-122CA8123D2F"), ComVisible(true)]
	public enum TextLogFormat
	{
		TEXT_LOG_FORMAT_V1,
		TEXT_LOG_FORMAT_V2
	}
}
