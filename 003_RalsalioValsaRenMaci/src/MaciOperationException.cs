/*
 * Intermediate exception holding just a message; it replaces E_MACI with COR_E_INVALIDOPERATION,
 * which TerminalException and CommunicationException in turn overwrite.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("4F2A8545-5C9F-4FCC-AF29-468A4A74575B")]
    public class MaciOperationException : MaciException {
        
        private const int COR_E_INVALIDOPERATION = unchecked((int)0x80131509);

        public MaciOperationException(string message) : base(message) {
            HResult = COR_E_INVALIDOPERATION;
        }
    }
}
