/*
 * Special card kinds for COM; SPECIAL_CARD_UNKNOWN is 0, SPECIAL_CARD_HID_KEY_ROLLER 1 and
 * SPECIAL_CARD_HID_CONFIGURATION 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("01805C83-DE2B-458F-96AE-985F0694561E"), ComVisible(true)]
    public enum SpecialCardType
    {
        SPECIAL_CARD_UNKNOWN, SPECIAL_CARD_HID_KEY_ROLLER, SPECIAL_CARD_HID_CONFIGURATION
    }
}
