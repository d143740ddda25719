/*
 * Template formats exposed to COM, numbered 0 to 3 in the listed order.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("F21115B3-938D-473B-9396-009D02B23DE6"), ComVisible(true)]
    public enum TemplateFormat
    {
        Ralsalio_CFV = 0,
        Ralsalio_PkMat = 1,
        Ralsalio_PkCompV2 = 2,
        Ralsalio_PkLite = 3
    }
}
