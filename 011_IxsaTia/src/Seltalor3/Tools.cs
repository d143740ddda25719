/*
 * Wraps one native StdCall export that takes a client IP string. The wrapper returns true only
 * when the export returns 1, and treats any other value, or an exception from the call such as a
 * missing DLL, as false.
 */
using System.Runtime.InteropServices;

namespace IxsaTia.Seltalor3
{
    sealed class LibWrap
    {
        [DllImport("CALLAREL_ZK_PushServerTools.dll", EntryPoint = "Seltalor3_VisitorPing", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VisitorPing(string strCALLAREL_ClientIP);
               
    }

    static class Tools
    {
        public static bool Seltalor3_VisitorPing(string strCALLAREL_ClientIP)
        {
            var nRes = 0;
            try
            {
                nRes = LibWrap.Seltalor3_VisitorPing(strCALLAREL_ClientIP);
            }
            catch
            {
                nRes = -1;
            }

            return nRes == 1;
        }
    }


}
