namespace AlroRio
{
    internal class SetTimeAndAttendanceModeRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[2 * 4]; // size of data[] in bytes

            //  0x0000	demoMode	 Int	    0	0=Disabled, 1=Enabled
            data[0] = (byte)1;

            //  0x0004	Mode	 Int	 0  0=Off, 1=Manual, 2=SCAN mode

            data[4] = (byte)this.Mode;

            return data; // See Also Request for non-null response

        }

        public SetTimeAndAttendanceModeRequest()
        {
            CommandID = 0x0860;
            RequestType = Ralsalio3DRequestEnum.SetTimeAndAttendanceMode;
        }

        public TimeAndAttendanceModeEnum Mode { get; set; }
    }
}
