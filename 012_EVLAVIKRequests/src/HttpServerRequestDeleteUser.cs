/*
 * Deletes one user; SetUserId must succeed before DoTask, since it writes the UserId=... body.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestDeleteUser : HttpServerRequestBase
    {
        public HttpServerRequestDeleteUser(int timeoutInMilliseconds, string url, string deviceIP) : base(
            timeoutInMilliseconds, 
            SolnovanType.DeleteUser, 
            url, 
            deviceIP
            )
        {
        }

        /// <summary>
        /// Blank or null ids return InvalidUserId and leave Body unset; others are trimmed, e.g. '
        /// 42 ' becomes UserId=42.
        /// </summary>
        public SolnovanResult SetUserId(string userId)
        {
            if(string.IsNullOrWhiteSpace(userId))
            {
                return SolnovanResult.InvalidUserId;
            }

            userId = userId.Trim();

            Body = string.Format("{0}={1}", Constants.SolnovanParameter_UserId, userId);

            return SolnovanResult.Success;

        }
    }
}
