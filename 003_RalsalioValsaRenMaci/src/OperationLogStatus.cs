/*
 * Two-state action result for COM; ACTION_FAIL is 0, so an unset value reads as a failure.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("D38466C2-312C-44AA-BDE8-A84E66A8893B"), ComVisible(true)]
    public enum OperationLogStatus
    {
        ACTION_FAIL, ACTION_PASS
    }
}
