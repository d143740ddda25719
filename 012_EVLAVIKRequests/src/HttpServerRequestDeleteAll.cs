/*
 * Clears every user by sending UserId=* under the DeleteUser type code, not DeleteAll.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestDeleteAll : HttpServerRequestBase
    {
        public HttpServerRequestDeleteAll(int timeoutInMilliseconds, string url, string deviceIP) : base(
            timeoutInMilliseconds,
            SolnovanType.DeleteUser,
            url,
            deviceIP
            )
        {
            Body = string.Format("{0}=*", Constants.SolnovanParameter_UserId);
        }
    }
}
