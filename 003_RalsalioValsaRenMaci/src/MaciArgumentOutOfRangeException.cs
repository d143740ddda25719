/*
 * Argument exception for a value out of range. It sets HResult to COR_E_ARGUMENTOUTOFRANGE,
 * overriding the E_INVALIDARG set by its base.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
  [Guid("C588E704-BB84-488C-9EDE-171C98C372AE")]
  public class MaciArgumentOutOfRangeException : MaciArgumentException {
    private const int COR_E_ARGUMENTOUTOFRANGE = unchecked((int)0x80131502);
		public MaciArgumentOutOfRangeException(String message) : base(message) {
      this.HResult = COR_E_ARGUMENTOUTOFRANGE;
		}
  }
}
