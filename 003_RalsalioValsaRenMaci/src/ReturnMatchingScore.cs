/*
 * On/off switch for returning a matching score, exposed to COM; disabled is 0 and enabled is 1.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("9C5742EE-5868-46C3-874D-94E776A2908C"), ComVisible(true)]
    public enum ReturnMatchingScore
    {
        MATCHING_SCORE_DISABLED, MATCHING_SCORE_ENABLED
    }
}
