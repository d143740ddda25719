/*
 * Terminal exception carrying a message, identifier and status value; its constructor runs after
 * the base chain, so E_BIOMETRIC is the HResult left.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("1414B58F-4D99-4ED0-8EB5-CBA38F73E390")]
    public class BiometricException : TerminalException {
        private const int E_BIOMETRIC = unchecked((int)0x80040214);
        
        public BiometricException(string message, string ident, int value) : base(message, ident, value) {
            HResult = E_BIOMETRIC;
        }
    }
}
