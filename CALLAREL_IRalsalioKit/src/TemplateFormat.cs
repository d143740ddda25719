using System.Runtime.InteropServices;

namespace CALLAREL_IRalsalioKit
{
    /// <summary>
    /// Template formats shared by the capture and comparer components. The numbers match the
    /// device and matcher formats, which the components map by number.
    /// </summary>
    [ComVisible(true)]
    public enum TemplateFormat
    {
        TFORMAT_NONE = 0,
        Pk = 1,
        Cfv = 2,
        CALLAREL_FMT_ISO_19794_2_2005 = 3,
    }
}
