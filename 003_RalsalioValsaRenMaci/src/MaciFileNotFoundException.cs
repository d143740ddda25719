/*
 * Terminal exception for a missing file, built with a message, ident and value, and reporting
 * E_FILE_NOT_FOUND as its HResult.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("8F6EB063-A68F-4E55-8F2A-E88D022622B0")]
  public class MaciFileNotFoundException : TerminalException {
    private const int E_FILE_NOT_FOUND = unchecked ((int)0x80070002);
    public MaciFileNotFoundException(String message, String ident, int value) : base(message, ident, value) {
      this.HResult = E_FILE_NOT_FOUND;
    }
  }
}
