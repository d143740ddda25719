/*
 * Fetches the device's palm templates and, on a zero result, decodes the Base64 PalmTemplates
 * reply value into bytes.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestGetPalmTemplates : HttpServerRequestBase
    {
        public byte[] Templates { get; private set; }
        public int CountUserPicture { get; private set; }
        public int CountBioData { get; private set; }
        public int CountBioPhoto { get; private set; }

        public HttpServerRequestGetPalmTemplates(int timeoutInMilliseconds, string url, string deviceIP) : base(
                timeoutInMilliseconds,
                SolnovanType.GetPalmTemplates,
                url,
                deviceIP
                )
        {
        }

        



        /// <summary>
        /// Templates stays null for a blank or short value; Service then reports ReadDataError, as
        /// it does for arrays under 41 bytes.
        /// </summary>
        protected override void TaskDone(HttpServerResult httpResult)
        {
            if (httpResult == null) { return; }

            Templates = httpResult.PalmTemplates;

        }
    }
}
