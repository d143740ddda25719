/*
 * Reads one host record and its addresses from a cloud message and turns them into rows for the
 * host and address tables. FromXmlNode clears the previous state, requires a positive HostRecordId
 * and a non-blank ID_Number, and builds one address row for each Addresses/HostAddress element.
 * ToDbRecord then gives the host row and ToAddressesDbRecords gives the address rows, so both
 * should be called only after FromXmlNode has returned true.
 */
using System.Collections.Generic;
using System.Xml;
using WelteDor.Database;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// A host and its addresses (VS200_GetHostsReply, VS200_HostChanged), saved to the Hosts and
    /// HostAddress tables.
    /// </summary>
    public class TagHost
    {
        public string HostRecordId { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string NickName { get; set; }
        public string ID_Number { get; set; }
        /// <summary>
        /// Filled only by FromXmlNode, where each row already carries this host's id as a number.
        /// </summary>
        private List<DbTableHostAddressRecord> Addresses { get; set; }

        /// <summary>
        /// True only when HostRecordId converts to a number above zero, which FromXmlNode
        /// guarantees once it has read that element.
        /// </summary>
        public bool IsValid { get { return HostRecordId.ToLong() > 0; } }

        public TagHost()
        {
            HostRecordId = string.Empty;
            Addresses = new List<DbTableHostAddressRecord>();
        }

        public bool FromXmlNode(XmlNode node, out TagError tagError)
        {
            long lValue;
            string value;
            // Reset first so that a failed read never keeps the id or addresses of an earlier
            // message.
            HostRecordId = string.Empty;
            Addresses.Clear();
            // Required, and the minimum of 1 rejects 0 and negative ids.
            if (!Tool.SimpleNodeToLong(out lValue, true, node, "HostRecordId", 1))
                return Tool.Required(out tagError, "HostRecordId");
            HostRecordId = lValue.ToString();
            Tool.SimpleNodeToString(out value, false, node, "Name");
            Name = value;
            Tool.SimpleNodeToString(out value, false, node, "Surname");
            Surname = value;
            Tool.SimpleNodeToString(out value, false, node, "Phone");
            Phone = value;
            Tool.SimpleNodeToString(out value, false, node, "Email");
            Email = value;
            Tool.SimpleNodeToString(out value, false, node, "NickName");
            NickName = value;
            // Required; a failure here leaves HostRecordId set but no addresses read.
            if (!Tool.SimpleNodeToString(out value, true, node, "ID_Number"))
                return Tool.Required(out tagError, "ID_Number");
            ID_Number = value;
            foreach (XmlNode nodeAddress in node.SelectNodes("Addresses/HostAddress"))
            {
                DbTableHostAddressRecord address = new DbTableHostAddressRecord();
                // Each address row is tied to its host by the id just read, e.g. "7" becomes 7.
                address.HostRecordId = HostRecordId.ToLong();
                // Each address must have its own positive AddressRecordId, or the whole host is
                // rejected.
                if (!Tool.SimpleNodeToLong(out lValue, true, nodeAddress, "AddressRecordId", 1))
                    return Tool.Required(out tagError, "AddressRecordId");
                address.AddressRecordId = lValue;
                Tool.SimpleNodeToString(out value, false, nodeAddress, "Address");
                address.Address = value;
                // Optional; a missing element gives area group 0.
                Tool.SimpleNodeToLong(out lValue, false, nodeAddress, "AreaGroup", 0);
                address.AreaGroup = (int)lValue;
                Addresses.Add(address);
            }
            tagError = new TagError();
            return true;
        }

        public DbTableHostsRecord ToDbRecord()
        {
            DbTableHostsRecord record = new DbTableHostsRecord();
            record.HostRecordId = HostRecordId;
            record.Name = Name;
            record.Surname = Surname;
            record.Phone = Phone;
            record.Email = Email;
            record.NickName = NickName;
            record.ID_Number = ID_Number;
            return record;
        }

        public List<DbTableHostAddressRecord> ToAddressesDbRecords()
        {
            // Returns a new list, so a caller that changes it leaves this host's addresses
            // unchanged.
            return new List<DbTableHostAddressRecord>(Addresses);
        }
    }
}
