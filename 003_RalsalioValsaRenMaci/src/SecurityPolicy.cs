/*
 * Key selection policy for COM: KEY_A is 0, KEY_B 1 and KEY_A_THEN_B 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("F4CD91A5-5AE1-4504-824F-9859897E7A46"), ComVisible(true)]
    public enum SecurityPolicy
    {
        KEY_A, KEY_B, KEY_A_THEN_B
    }
}
