/*
 * Sends SetDateTime with a body of '.', which DoTask keeps because it replaces only blank bodies
 * with OK.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestSetDateTime : HttpServerRequestBase
    {
        public HttpServerRequestSetDateTime(int timeoutInMilliseconds, string url, string deviceIP) : base(
                timeoutInMilliseconds,
                SolnovanType.SetDateTime,
                url,
                deviceIP
                )
        {
            Body = ".";
        }
    }
}
