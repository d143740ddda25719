/*
 * TerminalException subtype whose constructor replaces the E_TERMINAL code that TerminalException
 * assigns with E_NOTIMPL, keeping the message, identifier and status value unchanged.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("49D5CC51-7860-4986-9D33-F1950EC2E7FE")]
    public class CommandNotImplementedException : TerminalException {
        private const int E_NOTIMPL = unchecked((int)0x80004001);

        public CommandNotImplementedException(string message, string ident, int value) : base(message, ident, value) {
            HResult = E_NOTIMPL;
        }
    }
}
