using System;
using System.Runtime.InteropServices;

namespace LorsaFen
{
    /// <summary>
    /// The calls the maker's programs make on CLorsaFen_Command through COM.
    /// </summary>
    [ComVisible(true)]
    public interface IRalsalio3DFace_Command
    {
        bool COM_Connect(string strHost, int iPort, out int iError);

        bool COM_Disconnect(out int iError);

        bool COM_Enroll(IntPtr owner, bool bShowEnrollment, int iUserID, string extendedIDStr, out byte[] byteTemplate, out int lQuality, out int iError);
    }
}
