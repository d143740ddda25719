using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// Class for the Slap device info
    /// </summary>
    [ComVisible(true), Guid("45B4DA38-90FA-4417-80FE-5F63DF7F70E3")]    
    public class SlapAcquisitionDeviceInfo : ISlapAcquisitionDeviceInfo
    {
        /// <summary>
        /// Name of the device
        /// </summary>
        private String _deviceName;

        /// <summary>
        /// """ Serial number of the device
        /// </summary>
        private string  _serialNumber;

        /// <summary>
        /// The model name. 
        /// Model name of the enrolment devie.
        /// </summary>
        private string _modelName;

        /// <summary>
        /// Firmware version of the device
        /// </summary>
        private String _firmwareVersion;

        /// <summary>
        /// Commercial name of the device
        /// </summary>
        private DeviceCommercialName _deviceCommercialName;

        /// <summary>
        /// The string members stay null until set. DeviceCommName starts at
        /// default(DeviceCommercialName).
        /// </summary>
        public string DeviceName
        {
            set
            {
                _deviceName = value;
            }
            get
            {
                return _deviceName;
            }
        }
        /// <summary>
        /// The serial number is stored as given; nothing here validates or normalizes it.
        /// </summary>
        public string SerialNumber
        {
            set 
            {
                _serialNumber = value;
            }
            get
            {
                return _serialNumber;
            }
        }


        public string ModelName
        {
            set
            {
                _modelName = value;
            }
            get
            {
                return _modelName;
            }
        }
        /// <summary>
        /// Firmware version is kept as free text; nothing here parses or compares it.
        /// </summary>
        public string FirmwareVersion
        {
            set
            {
                _firmwareVersion = value;
            }
            get
            {
                return _firmwareVersion;
            }
        }


        public DeviceCommercialName DeviceCommName
        {
            set
            {
                _deviceCommercialName = value;
            }
            get
            {
                return _deviceCommercialName;
            }
        }
    }
}
