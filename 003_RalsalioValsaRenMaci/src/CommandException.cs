/*
 * TerminalException subtype with the same message, identifier and value; setting HResult after the
 * base constructors run leaves E_COMMAND as its code.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("FDE0EAC3-C70E-4CAE-A662-AE9C7809CCAC")]
    public class CommandException : TerminalException {
        private const int E_COMMAND = unchecked((int)0x80040212);
        
        public CommandException(string message, string ident, int value) : base(message, ident, value) {
            HResult = E_COMMAND;
        }
    }
}
