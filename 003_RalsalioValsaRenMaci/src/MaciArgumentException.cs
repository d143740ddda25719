/*
 * Runtime exception for a bad argument. It overrides the base HResult with the standard
 * E_INVALIDARG code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("010640A7-D811-4EC7-8188-609B4FC88E10")]
  public class MaciArgumentException : MaciRuntimeException{
    private const int E_INVALIDARG = unchecked((int)0x80070057);
		public MaciArgumentException(String message) : base(message) {
      this.HResult = E_INVALIDARG;
		}
  }
}
