/*
 * Operation log filter choices exposed to COM; ALL is 0, the value a zeroed field defaults to.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
	[Guid("D88E9419-858D-470F-B4F9-484FB974F4CD"), ComVisible(true)]
	public enum OperationLogFilter
	{
		ALL,
		ACTION_STATUS,
		DATE_TIME,
		USER_ID,
		LOG_ACTION,
		PHOTO_STATUS
	}
}
