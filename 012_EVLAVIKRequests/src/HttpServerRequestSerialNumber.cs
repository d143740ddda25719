/*
 * Reads the device serial number with a bodyless command and copies the sn reply value into
 * SerialNumber on a zero result.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestSerialNumber : HttpServerRequestBase
    {
        public string SerialNumber { get; private set; }
        public int CountUserPicture { get; private set; }
        public int CountBioData { get; private set; }
        public int CountBioPhoto { get; private set; }

        public HttpServerRequestSerialNumber(int timeoutInMilliseconds, string url, string deviceIP) : base(
                timeoutInMilliseconds,
                SolnovanType.SerialNumber,
                url,
                deviceIP
                )
        {
        }

        



        /// <summary>
        /// A missing or blank sn gives string.Empty rather than leaving SerialNumber null.
        /// </summary>
        protected override void TaskDone(HttpServerResult httpResult)
        {
            if (httpResult == null) { return; }

            SerialNumber = httpResult.SerialNumber;
        }
    }
}
