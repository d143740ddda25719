using System;

namespace AlroRio
{
    internal class GetNetworkConfigurationResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            int offset = 0;
            IP = String.Format("{0}.{1}.{2}.{3}", buffer[offset], buffer[offset + 1], buffer[offset + 2], buffer[offset + 3]);
            offset += 4;
            Subnet = String.Format("{0}.{1}.{2}.{3}", buffer[offset], buffer[offset + 1], buffer[offset + 2], buffer[offset + 3]);
            offset += 4;
            Gateway = String.Format("{0}.{1}.{2}.{3}", buffer[offset], buffer[offset + 1], buffer[offset + 2], buffer[offset + 3]);
            offset += 4;
            // After three addresses, offset is 12 here, so the reply must be at least 13 bytes
            // long.
            LinkStatus = (NetworkLinkStatusEnum)buffer[offset];
        }

        public String IP { get; private set; }
        public String Subnet { get; private set; }
        public String Gateway { get; private set; }
        public NetworkLinkStatusEnum LinkStatus { get; private set; }
    }
}
