/*
 * Identity details of a device for COM clients: name, serial number, model and firmware version as
 * strings, and the model from DeviceCommercialName; all are settable.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("C5C2B519-C07A-4EA8-943C-BA5413D4EF34"), ComVisible(true)]
    public interface ISlapAcquisitionDeviceInfo
    {
        string DeviceName { get;  set;  }
        string SerialNumber { get;  set;  }
        string ModelName { get;  set;  }
        string FirmwareVersion { get;  set;  }
        DeviceCommercialName DeviceCommName { get;  set;  }
    }
}
