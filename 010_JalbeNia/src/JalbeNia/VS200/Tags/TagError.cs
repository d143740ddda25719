using System;
using System.Xml;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// The result the cloud or the site gives for a message: &lt;ErrorCode&gt; as a number and &lt;Description&gt;.
    /// </summary>
    public class TagError
    {
        public ErrorCode ErrorCode { get; set; }
        public string Description { get; set; }

        public TagError() : this(ErrorCode.Success, string.Empty) { }

        public TagError(ErrorCode errorCode, string description)
        {
            ErrorCode = errorCode;
            Description = description;
        }

        /// <summary>
        /// The text a station shows; a custom error shows its own description.
        /// </summary>
        public string FriendlyDescription
        {
            get
            {
                switch (ErrorCode)
                {
                    case ErrorCode.Success: return string.Empty;
                    case ErrorCode.WaitVisitorConfirmation: return "Waiting for the host's confirmation";
                    case ErrorCode.IncorrectProductKey: return "Incorrect product key";
                    case ErrorCode.SiteNotActivated: return "The site is not activated";
                    case ErrorCode.AccountSuspended: return "Account suspended";
                    case ErrorCode.InvalidMessageParameter: return "Invalid message parameter";
                    case ErrorCode.MessageUnknown: return "Unknown message";
                    case ErrorCode.DatabaseError: return "Database error";
                    case ErrorCode.Timeout: return "The host did not answer in time";
                    case ErrorCode.HostNotFound: return "Host not found";
                    case ErrorCode.OTP_NotFound: return "OTP not found";
                    case ErrorCode.HostRejectsTheVisiting: return "The host rejects the visit";
                    default: return Description;
                }
            }
        }

        /// <summary>
        /// Reads the code and description under node. tagError gets a copy of what was read, or
        /// the reason it could not be read.
        /// </summary>
        public bool FromXmlNode(XmlNode node, out TagError tagError)
        {
            long lCode;
            string description;
            if (!Tool.SimpleNodeToLong(out lCode, true, node, "ErrorCode", -1) || !Enum.IsDefined(typeof(ErrorCode), (int)lCode))
                return Tool.Required(out tagError, "ErrorCode");
            Tool.SimpleNodeToString(out description, false, node, "Description");
            ErrorCode = (ErrorCode)lCode;
            Description = description;
            tagError = new TagError(ErrorCode, Description);
            return true;
        }

        public string ToXmlString()
        {
            return string.Format("<Error>{0}{1}</Error>", Tool.Element("ErrorCode", (int)ErrorCode), Tool.Element("Description", Description));
        }
    }
}
