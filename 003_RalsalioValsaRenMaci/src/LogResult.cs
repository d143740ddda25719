/*
 * Seven log outcomes exposed to COM, numbered implicitly from LOG_BIO_OK as 0 up to LOG_BIO_ERROR
 * as 6.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("08281C87-1E79-469F-8AFF-267F29387E48"), ComVisible(true)]
    public enum LogResult
    {
        LOG_BIO_OK, LOG_BIO_FAILED, LOG_BIO_NOT_ON_TIME, LOG_FAKE_FINGER_DETECTED, LOG_BIO_TIMEOUT, LOG_AUTH_PK, LOG_BIO_ERROR
    }
}
