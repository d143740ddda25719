/*
 * Transport choices for COM; TLS is an alias equal to SSL, both 1, with TCP at 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("5E8D2C6F-C2F6-4649-90B0-7EA8D108202F"), ComVisible(true)]
    public enum TransportProtocol
    {
        TCP, SSL, TLS = SSL
    }
}
