/*
 * Base runtime exception built from a message. Its E_RUNTIME HResult is replaced by subclasses
 * that assign their own code afterward.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("9848E3FE-9C51-4DCD-B478-8C786B004C6A")]
  public class MaciRuntimeException : MaciException {
    private const int E_RUNTIME = unchecked ((int)0x80040224);
		public MaciRuntimeException(String message) : base(message) {
      this.HResult = E_RUNTIME;
		}
  }
}
