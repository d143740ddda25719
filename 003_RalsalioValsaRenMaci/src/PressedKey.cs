/*
 * Keypad keys for COM; each digit key's value equals its digit (KEY_0 is 0, KEY_9 is 9), then
 * DOT_KEY is 10 through UNKNOWN_KEY at 15.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("8B439618-B0A9-446E-84A1-446E804C9E7B"), ComVisible(true)]
    public enum PressedKey
    {
        KEY_0, KEY_1, KEY_2, KEY_3, KEY_4, KEY_5, KEY_6, KEY_7, KEY_8, KEY_9, DOT_KEY, YELLOW_KEY, GREEN_KEY, UP_KEY, DOWN_KEY, UNKNOWN_KEY
    }
}
