/*
 * Parses a confirm-reply XML node into its properties. It reports the first missing or invalid
 * field through tagError and returns false. Fields are read in a fixed order and parsing stops at
 * the first failure, so values read earlier are already set while later ones keep their previous
 * or constructor values. On success, tagError is a fresh TagError.
 */
using System;
using System.Xml;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// The host's answer to a visitor confirmation (VS200_ConfirmReply). The host and the visitor's
    /// identity are always read, so the waiting station can be found; the visit itself only when
    /// bRequired.
    /// </summary>
    public class TagConfirmVisitor
    {
        public string HostRecordId { get; set; }
        public string VisitorRecordId { get; set; }
        public DateTime? Date { get; set; }
        public string OTP { get; set; }
        public int AreaGroup { get; set; }
        public TagTagVisitor TagTagVisitor { get; private set; }

        public TagConfirmVisitor()
        {
            TagTagVisitor = new TagTagVisitor();
            // Strings start empty rather than null.
            HostRecordId = VisitorRecordId = OTP = string.Empty;
        }

        public bool FromXmlNode(XmlNode node, bool bRequired, out TagError tagError)
        {
            long lValue;
            string value;
            // HostRecordId is always requested with true, and a missing Visitor element always
            // fails, whatever bRequired is.
            if (!Tool.SimpleNodeToLong(out lValue, true, node, "HostRecordId", 1))
                return Tool.Required(out tagError, "HostRecordId");
            // Ids are kept as the decimal text of the parsed number.
            HostRecordId = lValue.ToString();
            XmlNode nodeVisitor = node.SelectSingleNode("Visitor");
            if (nodeVisitor == null)
                return Tool.Required(out tagError, "Visitor");
            // The Visitor element's own error is returned unchanged.
            if (!TagTagVisitor.FromXmlNode(nodeVisitor, out tagError))
                return false;
            // VisitorRecordId and OTP pass bRequired on to the Tool reads, while AreaGroup below
            // passes false.
            if (!Tool.SimpleNodeToLong(out lValue, bRequired, node, "VisitorRecordId", 1))
                return Tool.Required(out tagError, "VisitorRecordId");
            VisitorRecordId = lValue.ToString();
            if (!Tool.SimpleNodeToString(out value, bRequired, node, "OTP"))
                return Tool.Required(out tagError, "OTP");
            OTP = value;
            if (!Tool.SimpleNodeToLong(out lValue, false, node, "AreaGroup", 0))
                return Tool.Required(out tagError, "AreaGroup");
            // A value outside the int range has its upper bits dropped by this unchecked cast.
            AreaGroup = (int)lValue;
            // Date is read last and cannot make the method fail.
            Date = Tool.NodeToDateTime(node, "Date", Tool.DateFormat);
            tagError = new TagError();
            return true;
        }
    }
}
