/*
 * Wi-Fi encryption types for COM with explicit values 0 to 3, where 0 is NO_WIFI_ENCRYPTION_TYPE.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("41003397-9A9D-43C9-9D2D-0FA7857B6E62"), ComVisible(true)]
    public enum WifiEncryptionType
    {
        NO_WIFI_ENCRYPTION_TYPE = 0,
        WEP = 1,
        WPA_PSK = 2,
        WPA2_PSK = 3
    }
}
