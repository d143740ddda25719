/*
 * Passphrase identifiers exposed to COM; PASSPHRASE_ID_UNKNOWN is -1, so the two SSL profile
 * identifiers are 0 and 1.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("CB6BB74A-6C25-4794-A43A-8D4FF2341B14"), ComVisible(true)]
    public enum PassphraseId
    {
        PASSPHRASE_ID_UNKNOWN = -1,
        PASSPHRASE_ID_SSL_PROFILE_0,
        PASSPHRASE_ID_SSL_PROFILE_1
    }
}
