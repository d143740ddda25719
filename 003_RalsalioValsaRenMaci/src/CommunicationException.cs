/*
 * MaciOperationException subtype carrying only a message; its constructor runs last in the chain,
 * so E_COMMUNUCATION replaces the HResult the bases assigned.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("D6262DC1-7C73-441D-99E8-6163690906C5")]
    public class CommunicationException : MaciOperationException {
        private const int E_COMMUNUCATION = unchecked((int)0x80040213);

        public CommunicationException(string message) : base(message) {
            HResult = E_COMMUNUCATION;
        }
    }
}
