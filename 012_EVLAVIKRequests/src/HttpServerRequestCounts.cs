/*
 * Requests record counts for one table, named in a tablename=... body, and on a zero result copies
 * four count fields from the reply.
 */
namespace EVLAVIK.Requests
{
    class HttpServerRequestCounts : HttpServerRequestBase
    {
        public int CountUser { get; private set; }
        public int CountUserPicture { get; private set; }
        public int CountBioData { get; private set; }
        public int CountBioPhoto { get; private set; }

        /// <summary>
        /// Defaults to the user table; Service.GetUserCount reads only CountUser.
        /// </summary>
        public HttpServerRequestCounts(int timeoutInMilliseconds, string url, string deviceIP) : this(
            timeoutInMilliseconds, Constants.SolnovanParameter_TableUser, url, deviceIP)
        {

        }

        public HttpServerRequestCounts(int timeoutInMilliseconds, string tableName, string url, string deviceIP) : base(
            timeoutInMilliseconds, 
            SolnovanType.Counts,
            url,
            deviceIP
            )
        {
            Body = string.Format("{0}={1}", Constants.SolnovanParameter_TableName, tableName);
        }



        /// <summary>
        /// Each count is the reply value under that table's name, or 0 when the reply lacks that
        /// key.
        /// </summary>
        protected override void TaskDone(HttpServerResult httpResult)
        {
            if (httpResult == null) { return; }

            CountBioData = httpResult.CountBioData;
            CountBioPhoto = httpResult.CountBioPhoto;
            CountUser = httpResult.CountUser;
            CountUserPicture = httpResult.CountUserPicture;
        }
    }
}
