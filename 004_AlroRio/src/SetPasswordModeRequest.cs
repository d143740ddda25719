/*
 * Turns password mode on or off with an eight-byte payload whose first byte is 1 when
 * PasswordEnabled is true and 0 otherwise.
 */
namespace AlroRio
{    
    internal class SetPasswordModeRequest : Request
    {
        public SetPasswordModeRequest()
        {
            CommandID = 0x74E;
            RequestType = Ralsalio3DRequestEnum.SetPasswordMode;
        }

        protected override byte[] GetRequestSpecificData()
        {
            // Only byte 0 is ever set; bytes 1-7 always stay zero.
            var requestSpecificData = new byte[8];
            requestSpecificData[0] = PasswordEnabled ? (byte)1 : (byte)0;
            return requestSpecificData;
        }

        public bool PasswordEnabled { get; set; }
       
    }
}
