/*
 * Terminal exception for an invalid entry. It carries a message, ident and value, and sets HResult
 * to E_INVALID_ENTRY so COM clients receive that code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("DDD2A45E-A8F2-4C84-8341-D0B64A40152D")]
  public class InvalidEntryException : TerminalException {
    private const int E_INVALID_ENTRY = unchecked ((int)0x80040222);
    public InvalidEntryException(String message, String ident, int value) : base(message, ident, value) {
      this.HResult = E_INVALID_ENTRY;
    }
  }
}
