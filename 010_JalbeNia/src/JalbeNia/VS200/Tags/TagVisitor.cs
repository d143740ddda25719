/*
 * Reads one booked visit from a cloud message and turns it into a Visitors row. FromXmlNode
 * requires positive VisitorRecordId and HostRecordId values and a non-blank OTP. Every other field
 * is optional and falls back to an empty string, false, 0 or null. ToDbRecord fills the row and
 * replaces a missing visit date or creation time with the current day or moment.
 */
using System;
using System.Xml;
using WelteDor.Database;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// A visit booked in the cloud (VS200_GetVisitorsReply, VS200_NewVisitor), saved to the
    /// Visitors table of its visit month.
    /// </summary>
    public class TagVisitor
    {
        public string VisitorRecordId { get; set; }
        public string HostRecordId { get; set; }
        public bool Cancelled { get; set; }
        public bool ExitOnly { get; set; }
        public DateTime? Date { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string OTP { get; set; }
        public int AreaGroup { get; set; }
        public DateTime? TimeStamp { get; set; }

        /// <summary>
        /// Both ids must convert to numbers above zero, which a successful FromXmlNode ensures.
        /// </summary>
        public bool IsValid { get { return VisitorRecordId.ToLong() > 0 && HostRecordId.ToLong() > 0; } }

        public TagVisitor()
        {
            VisitorRecordId = HostRecordId = string.Empty;
        }

        public bool FromXmlNode(XmlNode node, out TagError tagError)
        {
            long lValue;
            string value;
            // Cleared first, so that a failed read leaves the ids blank and IsValid false.
            VisitorRecordId = HostRecordId = string.Empty;
            if (!Tool.SimpleNodeToLong(out lValue, true, node, "VisitorRecordId", 1))
                return Tool.Required(out tagError, "VisitorRecordId");
            VisitorRecordId = lValue.ToString();
            if (!Tool.SimpleNodeToLong(out lValue, true, node, "HostRecordId", 1))
                return Tool.Required(out tagError, "HostRecordId");
            HostRecordId = lValue.ToString();
            // Without an OTP the visit is rejected.
            if (!Tool.SimpleNodeToString(out value, true, node, "OTP"))
                return Tool.Required(out tagError, "OTP");
            OTP = value;
            // Optional; a missing element gives area group 0.
            Tool.SimpleNodeToLong(out lValue, false, node, "AreaGroup", 0);
            AreaGroup = (int)lValue;
            Tool.SimpleNodeToString(out value, false, node, "Cancelled");
            Cancelled = WelteDor.Tools.ToBool(value);
            Tool.SimpleNodeToString(out value, false, node, "ExitOnly");
            ExitOnly = WelteDor.Tools.ToBool(value);
            Tool.SimpleNodeToString(out value, false, node, "Name");
            Name = value;
            Tool.SimpleNodeToString(out value, false, node, "Surname");
            Surname = value;
            Tool.SimpleNodeToString(out value, false, node, "Phone");
            Phone = value;
            // Only an exact yyyy-MM-dd date is accepted; anything else gives null.
            Date = Tool.NodeToDateTime(node, "Date", Tool.DateFormat);
            TimeStamp = Tool.NodeToDateTime(node, "TimeStamp", Tool.DateTimeFormat);
            // The cloud sends its timestamp in UTC; here it is turned into local time, e.g.
            // 08:15:00 becomes 10:15:00 in a UTC+2 zone.
            if (TimeStamp != null)
                TimeStamp = DateTime.SpecifyKind(TimeStamp.Value, DateTimeKind.Utc).ToLocalTime();
            tagError = new TagError();
            return true;
        }

        public DbTableVisitorsRecord ToDbRecord()
        {
            DbTableVisitorsRecord record = new DbTableVisitorsRecord();
            record.VisitorRecordId = VisitorRecordId;
            record.HostRecordId = HostRecordId;
            record.IsCancelled = Cancelled;
            record.ExitOnly = ExitOnly;
            record.FirstName = Name;
            record.Surname = Surname;
            record.Phone = Phone;
            record.OTP = OTP;
            record.AG = AreaGroup;
            // A visit with no date is booked for today, and a visit with no timestamp is stamped
            // with the current local time.
            record.VisitDate = Date ?? DateTime.Today;
            record.CreatedDt = TimeStamp ?? DateTime.Now;
            return record;
        }
    }
}
