/*
 * Chooses what an enrollment exports, exposed to COM: images (0), templates (1), or both (2).
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("0845F2B3-AB93-4618-BC4F-4ED1E8FE438D"), ComVisible(true)]
    public enum EnrolmentExportType
    {
        IMAGES = 0,
        TEMPLATES = 1,
        IMAGES_AND_TEMPLATES = 2
    }
}
