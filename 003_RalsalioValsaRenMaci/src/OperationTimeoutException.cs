/*
 * Terminal exception for a timed-out operation, carrying a message, ident and value and the
 * RPC_E_TIMEOUT HResult.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("25248CFC-3C6D-44EC-AC47-25BC9A0747AB")]
  public class OperationTimeoutException : TerminalException {
    private const int RPC_E_TIMEOUT = unchecked ((int)0x8001011F);
    public OperationTimeoutException(String message, String ident, int value) : base(message, ident, value) {
      this.HResult = RPC_E_TIMEOUT;
    }
  }
}
