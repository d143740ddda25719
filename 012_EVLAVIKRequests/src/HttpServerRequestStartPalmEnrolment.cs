/*
 * Tells the device to begin palm enrolment; the empty TaskDone means only Result changes, and
 * templates come from a separate GetPalmTemplates request.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestStartPalmEnrolment : HttpServerRequestBase
    {
        public HttpServerRequestStartPalmEnrolment(int timeoutInMilliseconds, string url, string deviceIP) : base(
            timeoutInMilliseconds,
            SolnovanType.StartPalmEnrolment,
            url,
            deviceIP
            )
        {
        }

        

        



        protected override void TaskDone(HttpServerResult httpResult)
        {
        }
    }
}
