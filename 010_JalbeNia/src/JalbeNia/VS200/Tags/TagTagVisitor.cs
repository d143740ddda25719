/*
 * Holds a visitor seen at a gate and moves it between a database row, a cloud message and XML
 * text. Init blanks every field and the timestamp. FromDbRecord and FromXmlNode both start from
 * Init, so no field carries over from an earlier use of the same object. ToXmlString writes the
 * fields, followed by the timestamp, under a tag name the caller chooses.
 */
using System.Text;
using System.Xml;
using WelteDor.Database;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// A visitor as seen at a gate: identity, vehicle and the moment, sent under &lt;Visitor&gt;,
    /// &lt;Arrival&gt; or &lt;Departure&gt;.
    /// </summary>
    public class TagTagVisitor
    {
        public bool Notify { get; set; }
        public string ID_Number { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string VehicleRegistrationNo { get; set; }
        public string VehicleDescription { get; set; }
        public int Passengers { get; set; }
        public TagTimeStamp TagTimeStamp { get; private set; }

        public TagTagVisitor()
        {
            // Created before Init runs, because Init resets the timestamp and would fail on a null
            // one.
            TagTimeStamp = new TagTimeStamp();
            Init();
        }

        public void Init()
        {
            Notify = false;
            ID_Number = Name = Surname = Phone = VehicleRegistrationNo = VehicleDescription = string.Empty;
            Passengers = 0;
            TagTimeStamp.Init();
        }

        /// <summary>
        /// A visitor counts as valid only with a non-blank ID_Number and a timestamp that has been
        /// set.
        /// </summary>
        public bool IsValid { get { return !string.IsNullOrWhiteSpace(ID_Number) && TagTimeStamp.IsValid; } }

        public void FromDbRecord(DbTableVisitors_VS100_Record record)
        {
            // After Init, a row with no Dt leaves the timestamp unset, so IsValid is false for
            // that visitor.
            Init();
            ID_Number = record.ID;
            Name = record.Name;
            Surname = record.Surname;
            Phone = record.Phone;
            VehicleRegistrationNo = record.CarRegNumber;
            VehicleDescription = record.CarDescription;
            Passengers = record.Passengers;
            if (record.Dt.HasValue)
                TagTimeStamp.SetDateTime(record.Dt.Value);
        }

        public bool FromXmlNode(XmlNode node, out TagError tagError)
        {
            // Reset first; if ID_Number is missing, the object is left blank and the error says
            // which tag is required.
            Init();
            string value;
            if (!Tool.SimpleNodeToString(out value, true, node, "ID_Number"))
                return Tool.Required(out tagError, "ID_Number");
            ID_Number = value;
            Tool.SimpleNodeToString(out value, false, node, "Notify");
            // A missing Notify element gives an empty string, which is passed to ToBool.
            Notify = WelteDor.Tools.ToBool(value);
            Tool.SimpleNodeToString(out value, false, node, "Name");
            Name = value;
            Tool.SimpleNodeToString(out value, false, node, "Surname");
            Surname = value;
            Tool.SimpleNodeToString(out value, false, node, "Phone");
            Phone = value;
            Tool.SimpleNodeToString(out value, false, node, "VehicleRegistrationNo");
            VehicleRegistrationNo = value;
            Tool.SimpleNodeToString(out value, false, node, "VehicleDescription");
            VehicleDescription = value;
            Tool.SimpleNodeToString(out value, false, node, "Passengers");
            // A missing Passengers element gives an empty string, which is passed to ToInt.
            Passengers = value.ToInt();
            // A missing or badly formatted TimeStamp leaves the timestamp unset but still returns
            // true; callers check IsValid.
            TagTimeStamp.FromXmlNode(node);
            tagError = new TagError();
            return true;
        }

        public string ToXmlString()
        {
            return ToXmlString("Visitor");
        }

        public string ToXmlString(string tagName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<{0}>", tagName);
            sb.Append(Tool.Element("Notify", Notify));
            sb.Append(Tool.Element("ID_Number", ID_Number));
            sb.Append(Tool.Element("Name", Name));
            sb.Append(Tool.Element("Surname", Surname));
            sb.Append(Tool.Element("Phone", Phone));
            sb.Append(Tool.Element("VehicleRegistrationNo", VehicleRegistrationNo));
            sb.Append(Tool.Element("VehicleDescription", VehicleDescription));
            sb.Append(Tool.Element("Passengers", Passengers));
            // The timestamp always comes last, after Passengers, inside the same element.
            sb.Append(TagTimeStamp.ToXmlString());
            sb.AppendFormat("</{0}>", tagName);
            return sb.ToString();
        }
    }
}
