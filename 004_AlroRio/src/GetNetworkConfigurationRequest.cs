/*
 * Requests the settings of one network interface; the payload is the NetworkInterface value
 * widened to int and written as four bytes by BitConverter.
 */
using System;

namespace AlroRio
{
    internal class GetNetworkConfigurationRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            return BitConverter.GetBytes((int)NetworkInterface);
        }

        public GetNetworkConfigurationRequest()
        {
            CommandID = 0x8C3;
            RequestType = Ralsalio3DRequestEnum.GetNetworkConfiguration;
        }

        public NetworkInterfaceTypeEnum NetworkInterface { get; set; }
    }
}
