/*
 * Asks the device for its storage capacity with no body of its own, so DoTask sends OK. Once the
 * base class sees a zero result code, it copies the users, photos, fp and palm reply values into
 * four properties, and any key the reply lacks reads as 0.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestCapacity : HttpServerRequestBase
    {
        public int Users { get; private set; }
        public int FingerPrints { get; private set; }
        public int BioPhotos { get; private set; }
        public int Palm { get; private set; }

        public HttpServerRequestCapacity(int timeoutInMilliseconds, string url, string deviceIP) : base(
            timeoutInMilliseconds,
            SolnovanType.Capacity,
            url,
            deviceIP
            )
        {
        }


        
        protected override void TaskDone(HttpServerResult httpResult)
        {
            if (httpResult == null) { return; }

            Users = httpResult.CapacityUsers;
            BioPhotos = httpResult.CapacityBioPhotos;
            FingerPrints = httpResult.CapacityFingerPrints;
            Palm = httpResult.CapacityPalm;
        }
    }
}
