/*
 * Terminal exception for an unsupported operation, built with a message, ident and value, with
 * HResult set to COR_E_NOTSUPPORTED.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("238619F0-F6C3-4580-AC86-A7C1216FEB16")]
  public class OperationNotSupportedException : TerminalException {
    private const int COR_E_NOTSUPPORTED = unchecked ((int)0x80131515);
    public OperationNotSupportedException(String message, String ident, int value) : base(message, ident, value) {
      this.HResult = COR_E_NOTSUPPORTED;
    }
  }
}
