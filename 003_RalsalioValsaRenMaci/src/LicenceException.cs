/*
 * Operation exception raised with a message only, whose HResult is set to E_LICENCE for COM
 * clients.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("52A40606-FBA8-491B-8294-4B7148BE41C5")]
  public class LicenceException : MaciOperationException {
    private const int E_LICENCE = unchecked ((int)0x80040223);
    public LicenceException(String message) : base(message) {
      this.HResult = E_LICENCE;
    }
  }
}
