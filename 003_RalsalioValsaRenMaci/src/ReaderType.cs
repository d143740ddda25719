/*
 * Card reader kinds for COM; NO_READER is 0, MIFARE 1 and HID 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("4FAC5F61-0C4C-4EE3-A11A-24403FF8CA42"), ComVisible(true)]
    public enum ReaderType
    {
        NO_READER, MIFARE, HID
    }
}
