/*
 * Builds reply messages as indented XML text by string formatting. Each message is a Command
 * element holding MessageType and DeviceSN, followed by its payload. All string values pass
 * through Text, which maps null to empty and escapes markup characters. Numeric values such as
 * record IDs, lane numbers and error codes are written as they are. GenerateAreaGroups is the
 * exception to escaping: it inserts the caller's XML verbatim, so that text must already be well
 * formed.
 */
using WelteDor;
using WelteDor.Database;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace JalbeNia.VS100
{
    class XmlTools
    {
        /// <summary>
        /// For example, "a&lt;b" becomes "a&amp;lt;b", and a null value becomes an empty element
        /// body.
        /// </summary>
        private static string Text(object value)
        {
            if (value == null) return string.Empty;
            return SecurityElement.Escape(value.ToString());
        }

        public static string GenerateError(string serialNumber, ErrorType errorType, string message)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>Error</MessageType>");
            result.AppendLine(string.Format("\t<DeviceSN>{0}</DeviceSN>", Text(serialNumber)));
            // The error type is written as its integer value, not its name.
            result.AppendLine(string.Format("\t<ErrorType>{0}</ErrorType>", ((int)errorType)));
            result.AppendLine(string.Format("\t<Error>{0}</Error>", Text(message)));
            result.AppendLine("</Command>");
            
            return result.ToString();
        }

        /// <summary>
        /// Same layout as GenerateVisitorOK except that the MessageType is ReplyVisitorEnrolment;
        /// the payload carries only the visitor ID.
        /// </summary>
        public static string GenerateVisitorEnrolment(string serialNumber, string visitorID)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>ReplyVisitorEnrolment</MessageType>");
            result.AppendLine(string.Format("\t<DeviceSN>{0}</DeviceSN>", Text(serialNumber)));
            result.AppendLine("\t<Visitor>");
            result.AppendLine(string.Format("\t\t<F_VISITOR_IDNUM>{0}</F_VISITOR_IDNUM>", Text(visitorID)));
            result.AppendLine("\t</Visitor>");
            result.AppendLine("</Command>");

            return result.ToString();
        }

        /// <summary>
        /// Confirms a visitor by echoing only its ID inside a ReplyVisitor message.
        /// </summary>
        public static string GenerateVisitorOK(string serialNumber, string visitorID)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>ReplyVisitor</MessageType>");
            result.AppendLine(string.Format("\t<DeviceSN>{0}</DeviceSN>", Text(serialNumber)));
            result.AppendLine("\t<Visitor>");
            result.AppendLine(string.Format("\t\t<F_VISITOR_IDNUM>{0}</F_VISITOR_IDNUM>", Text(visitorID)));
            result.AppendLine("\t</Visitor>");
            result.AppendLine("</Command>");

            return result.ToString();
        }

        public static string GenerateLicence(string serialNumber, TaskMain taskMain)
        {
            StringBuilder result = new StringBuilder();

            ErrorType errorType = default(ErrorType);
            string errorMessage = string.Empty;
            bool bIsVisitorApp = false;
            // The device check runs once per reply; its result fills isActive, and the visitor-app
            // flag it sets gates the VS200 element below.
            bool bActive = taskMain.Config.IsDeviceActive(serialNumber, out bIsVisitorApp, out errorType, out errorMessage);

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>ReplyLicence</MessageType>");
            result.AppendLine(string.Format("\t<DeviceSN>{0}</DeviceSN>", Text(serialNumber)));
            result.AppendLine(string.Format("\t<Licence>"));
            result.AppendLine(string.Format("\t\t<SiteName>{0}</SiteName>", Text(taskMain.Config.Account.SiteName)));
            result.AppendLine(string.Format("\t\t<FeatureID>{0}</FeatureID>", Text(taskMain.Config.Feature.VS100.FeatureID)));
            result.AppendLine(string.Format("\t\t<FeatureName>{0}</FeatureName>", Text(taskMain.Config.Feature.VS100.FeatureName)));
            result.AppendLine(string.Format("\t\t<isActive>{0}</isActive>", bActive ? "True" : "False"));
            // VS100 comes straight from the site configuration, whatever the device.
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "VS100", taskMain.Config.IsVS100 ? "True" : "False"));
            // VS200 is True only when the site has it and the device is not a visitor app; for
            // example, IsVS200 true with a visitor-app device gives False.
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "VS200", (!bIsVisitorApp && taskMain.Config.IsVS200) ? "True" : "False"));
            result.AppendLine(string.Format("\t</Licence>"));
            result.AppendLine("</Command>");

            return result.ToString();
        }

        public static string GenerateAreaGroups(string serialNumber, string xml)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>ReplyAG</MessageType>");
            result.AppendLine(string.Format("\t<DeviceSN>{0}</DeviceSN>", Text(serialNumber)));
            result.AppendLine("\t<AreaGroups>");

            // Blank input yields an empty AreaGroups element; otherwise the text is inserted
            // unescaped and without extra indentation.
            if (!string.IsNullOrWhiteSpace(xml))
                result.AppendLine(xml);

            result.AppendLine("\t</AreaGroups>");
            result.AppendLine("</Command>");
            return result.ToString();
        }

        /// <summary>
        /// Values come from two sources: identity, names, phone, vehicle and area group from the
        /// tag, and gender and status from the visitor object.
        /// </summary>
        public static string GenerateVisitorConfirmation(
            string serialNumber, int iLaneNo,
            Visitor visitor,
            VS200.Tags.TagConfirmVisitor tagConfirm)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>ReplyConfirmVisitor</MessageType>");
            result.AppendLine(string.Format("\t<DeviceSN>{0}</DeviceSN>", Text(serialNumber)));
            result.AppendLine(string.Format("\t<Lane>{0}</Lane>", iLaneNo));
            result.AppendLine(string.Format("\t<OTP>{0}</OTP>", Text(tagConfirm.OTP)));
            result.AppendLine("\t<Visitor>");
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_IDNUM", Text(tagConfirm.TagTagVisitor.ID_Number)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_GENDER", Text(visitor.VisitorGender)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_NAME", Text(tagConfirm.TagTagVisitor.Surname)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_F_NAMES", Text(tagConfirm.TagTagVisitor.Name)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_PH_CELL", Text(tagConfirm.TagTagVisitor.Phone)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_CARREGIS", Text(tagConfirm.TagTagVisitor.VehicleRegistrationNo)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_DESCR", Text(tagConfirm.TagTagVisitor.VehicleDescription)));
            // The area group comes from the tag, not from the Visitor's F_VISITOR_AGRP field.
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_AGRP", Text(tagConfirm.AreaGroup)));
            result.AppendLine(string.Format("\t\t<{0}>{1}</{0}>", "F_VISITOR_STATUS", Text(visitor.VisitorStatus)));
            result.AppendLine("\t</Visitor>");
            result.AppendLine("</Command>");

            return result.ToString();
        }

        /// <summary>
        /// Writes one Host element per list entry in list order. An empty list gives an empty Hosts
        /// element, and a null list throws when enumerated.
        /// </summary>
        public static string GenerateGetHostRecordId(string serialNumber, 
                                List<WelteDor.Database.DbTableHostAndAddresses_Record> list)
        {
            StringBuilder result = new StringBuilder();

            result.AppendLine("<Command>");
            result.AppendLine("\t<MessageType>ReplyGetHostRecordId</MessageType>");
            result.AppendLine(string.Format("\t<{0}>{1}</{0}>", "DeviceSN", Text(serialNumber)));
            result.AppendLine("\t<Hosts>");

            foreach(var host in list)
            {
                result.AppendLine("\t\t<Host>");
                result.AppendLine(string.Format("\t\t\t<{0}>{1}</{0}>", "HostRecordId", host.HostRecordId));
                result.AppendLine(string.Format("\t\t\t<{0}>{1}</{0}>", "Name", Text(host.HostName)));
                result.AppendLine(string.Format("\t\t\t<{0}>{1}</{0}>", "Surname", Text(host.HostSurname)));
                result.AppendLine(string.Format("\t\t\t<{0}>{1}</{0}>", "AddressRecordId", host.AddressRecordId));
                result.AppendLine(string.Format("\t\t\t<{0}>{1}</{0}>", "Address", Text(host.Address)));
                result.AppendLine("\t\t</Host>");

            }
            result.AppendLine("\t</Hosts>");
            result.AppendLine("</Command>");

            return result.ToString();
        }
    }
}
