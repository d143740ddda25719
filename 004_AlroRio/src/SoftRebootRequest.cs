/*
 * Asks the device to restart a part of its software chosen by RebootType, using command 0x0305.
 * The payload is a single word.
 */
namespace AlroRio
{
    internal class SoftRebootRequest : Request
    {
        public enum SoftRebootTypeEnum
        {
            System = 0,
            NPDDApp = 1,
            QTGUIApp = 2
        }

        protected override byte[] GetRequestSpecificData()
        {
            // The enum value, 0, 1 or 2, goes into byte 0 of the single word. The remaining bytes
            // stay zero.
            byte[] data = new byte[1 * 4];
            data[0] = (byte)this.RebootType;
            return data;
        }

        public SoftRebootRequest()
        {
            CommandID = 0x0305;
            RequestType = Ralsalio3DRequestEnum.SoftReboot;
        }

        public SoftRebootTypeEnum RebootType { get; set; }
    }
}
