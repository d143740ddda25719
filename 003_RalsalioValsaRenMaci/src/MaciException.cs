/*
 * Root exception type here: derives from Exception, sets HResult to E_MACI, which derived
 * constructors may overwrite, and exposes Message through GetMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
    [GuidAttribute("CFFCD64B-CB82-4772-8D71-84FC25EAE83F")]
    public class MaciException : Exception {
        
        private const int E_MACI = unchecked((int)0x80040211);

        public MaciException(string message) : base(message) {
            HResult = E_MACI;
        }

        public string GetMessage() {
            return Message;
        }
    }
}
