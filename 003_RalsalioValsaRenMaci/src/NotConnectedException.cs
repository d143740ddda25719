/*
 * Communication exception for a missing connection, reporting OLE_E_NOCONNECTION as its HResult to
 * COM clients.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("BD347759-E204-40BF-97CC-6ABB913D85F7")]
  public class NotConnectedException : CommunicationException {
    private const int OLE_E_NOCONNECTION = unchecked ((int)0x80040004);
    public NotConnectedException(String message) : base(message) {
      this.HResult = OLE_E_NOCONNECTION;
    }
  }
}
