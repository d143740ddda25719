/*
 * Gathers the string keys used on the wire: query keys that GetURL puts into the command URL, keys
 * of key=value lines written into request bodies, and keys HttpServerResult looks up in replies.
 */
namespace EVLAVIK.Requests
{
    class Constants
    {
        public const string SolnovanParameter_SN = "sn";
        /// <summary>
        /// Query key for the device address, paired with t in GetURL.
        /// </summary>
        public const string SolnovanParameter_IP = "ip";
        /// <summary>
        /// Query key carrying the numeric SolnovanType of the command.
        /// </summary>
        public const string SolnovanParameter_Type = "t";
        /// <summary>
        /// Reply key for the status code; a missing or non-numeric value reads as 0, which Response
        /// takes as success.
        /// </summary>
        public const string SolnovanParameter_Result = "Result";
        /// <summary>
        /// Used in replies and as the PackageId=n body of result polls and package deletion.
        /// </summary>
        public const string SolnovanParameter_PackageId = "PackageId";

        /// <summary>
        /// Table names serve twice: as the tablename body value of a Counts request and as the
        /// reply keys holding each table's count.
        /// </summary>
        public const string SolnovanParameter_TableName = "tablename";
        public const string SolnovanParameter_TableAll = "all";
        public const string SolnovanParameter_TableUser = "user";
        public const string SolnovanParameter_TableBioPhoto = "biophoto";
        public const string SolnovanParameter_TablePicture = "userpicture";
        public const string SolnovanParameter_TableBioData = "biodata";
        public const string SolnovanParameter_TableAuthorize = "userauthorize";

        public const string SolnovanParameter_Delete = "Delete";
        public const string SolnovanParameter_UserId = "UserId";
        public const string SolnovanParameter_Name = "Name";
        public const string SolnovanParameter_Admin = "Admin";
        public const string SolnovanParameter_Picture = "Picture";
        public const string SolnovanParameter_Template1 = "Template1";
        public const string SolnovanParameter_Template2 = "Template2";
        public const string SolnovanParameter_PalmTemplates = "PalmTemplates";

        public const string SolnovanParameter_CapacityUsers = "users";
        public const string SolnovanParameter_CapacityBioPhotos = "photos";
        public const string SolnovanParameter_CapacityFingerPrints = "fp";
        public const string SolnovanParameter_CapacityPalm = "palm";
        
    }
}
