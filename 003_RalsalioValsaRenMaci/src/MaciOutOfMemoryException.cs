/*
 * Runtime exception for memory exhaustion. It overrides the runtime HResult with the standard
 * E_OUTOFMEMORY code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("420BB02C-7337-41D0-9BB4-E38659FA18D1")]
  public class MaciOutOfMemoryException : MaciRuntimeException {
    private const int E_OUTOFMEMORY = unchecked((int)0x8007000E);
		public MaciOutOfMemoryException(String message) : base(message) {
      this.HResult = E_OUTOFMEMORY;
		}
  }
}
