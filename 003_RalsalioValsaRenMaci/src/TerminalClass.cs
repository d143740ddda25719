/*
 * Terminal classes exposed to COM, with UNKNOWN_TERMINAL_CLASS as the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("DB19510E-5F99-4CCF-B20C-8AABBB6A3169"), ComVisible(true)]
    public enum TerminalClass
    {
        UNKNOWN_TERMINAL_CLASS,
        MA2G_CLASS,
        MA5G_CLASS
    }
}
