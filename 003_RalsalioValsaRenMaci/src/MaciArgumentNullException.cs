/*
 * Argument exception for a null argument. It replaces E_INVALIDARG with E_POINTER after the base
 * constructor runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("3F94AF5E-077F-4A15-94C4-B8BB0D83126D")]
  public class MaciArgumentNullException : MaciArgumentException {
    private const int E_POINTER = unchecked ((int)0x80004003);
		public MaciArgumentNullException(String message) : base(message) {
      this.HResult = E_POINTER;
		}
  }
}
