/*
 * Decodes the device's busy state from byte 0 of the reply into the nested DeviceStatusEnum, which
 * has three states: idle, busy with a command, or busy with flash.
 */
namespace AlroRio
{
    internal class GetDeviceStatusResponse : Response
    {
        protected override void FromByteArray(byte[] buffer)
        {
            Status = (DeviceStatusEnum)buffer[0];
        }

        public enum DeviceStatusEnum
        {
            Idle = 0,
            BusyCommand = 1,
            BusyFlash = 2
        }

        public DeviceStatusEnum Status { get; private set; }
    }
}
