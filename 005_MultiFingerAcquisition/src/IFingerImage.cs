/*
 * Describes one captured finger image for COM clients: raw bytes plus width, height and
 * resolution, which finger it is, its condition, and two quality flags. Every property is
 * read-write.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    [Guid("96141D12-D040-4B71-A497-E0C739D5AFCA"), ComVisible(true)]
    public interface IFingerImage
    {
        byte[] Data { get;  set;  }
        int Width { get;  set;  }
        int Height { get;  set;  }
        int Resolution { get;  set;  }
        FingerPosition FingerId { get;  set;  }
        FingerStatus Finger_Status { get;  set;  }
        bool Finger_Low_Quality { get;  set;  }
        bool Best_Matching { get;  set;  }
    }
}
