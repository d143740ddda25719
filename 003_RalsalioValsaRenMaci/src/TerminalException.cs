/*
 * Operation exception that also stores an identifier string and an integer status value;
 * GetErrorCode casts the stored int to StatusValue without validation, and GetIdentifier returns
 * the string as given, null included.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("C7F26861-9447-4E28-86F8-2440A5CCC2AC")]
    public class TerminalException : MaciOperationException {
        private string _ident;
        private int _value;

        private const int E_TERMINAL = unchecked((int)0x80040225);

        public TerminalException(string message, string ident, int value) : base(message) {
            this._ident = ident;
            this._value = value;
            HResult = E_TERMINAL;
        }

        public StatusValue GetErrorCode() {
            return (StatusValue)_value;
        }

        public string GetIdentifier() {
            return _ident;
        }
    }
}
