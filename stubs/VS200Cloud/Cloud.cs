// Stand-in for the VS200 cloud (see Program.cs): the hosts and visitors in memory, the answers to
// the messages a site sends, and the pushes to the sites connected to the permanent hub. Messages
// are packed and unpacked with the same native stand-in as the site's.
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.SignalR;

namespace VS200Cloud
{
    public class Cloud
    {
        // The site's ErrorCode values.
        const int Success = 0, MessageUnknown = 5, HostNotFound = 8, HostRejectsTheVisiting = 10, CustomError = 99;

        [DllImport("CALLAREL_VisitorTools")]
        static extern int Seltalor3_CompactDataWebService(bool bWebService, string productKey, string xml, byte[] compactData, ref int iCompactDataSize);

        [DllImport("CALLAREL_VisitorTools")]
        static extern int Seltalor3_ExtractDataWebService(bool bWebService, byte[] compactData, int iCompactDataSize, byte[] productKey, ref int iProductKeySize, byte[] xml, ref int iXmlSize);

        class Record { public XElement Xml; public string Commit; }

        private readonly object _lock = new object();
        private readonly IHubContext<PermanentHub> _hub;
        private readonly Dictionary<string, Record> _hosts = new Dictionary<string, Record>();
        private readonly Dictionary<string, Record> _visitors = new Dictionary<string, Record>();
        private readonly List<XElement> _received = new List<XElement>();
        private readonly List<XElement> _waiting = new List<XElement>();
        private readonly Dictionary<string, int> _sites = new Dictionary<string, int>();
        private long _lastVisitorRecordId = 1000;

        public Cloud(IHubContext<PermanentHub> hub) { _hub = hub; }

        public static string Group(string productKey) { return (productKey ?? string.Empty).ToUpperInvariant(); }

        public void SiteConnected(string productKey, int delta)
        {
            lock (_lock)
            {
                _sites.TryGetValue(Group(productKey), out int count);
                _sites[Group(productKey)] = count + delta;
            }
        }

        public byte[] Call(byte[] data)
        {
            if (!Unpack(data, out string productKey, out string xml))
                return null;
            XElement request;
            try { request = XElement.Parse(xml); }
            catch (Exception) { return null; }
            XElement reply;
            lock (_lock)
                reply = Handle(request);
            return reply == null ? null : Pack(productKey, reply);
        }

        private XElement Handle(XElement request)
        {
            string key = (string)request.Element("ProductKey");
            switch (request.Name.LocalName)
            {
                case "VS200_GetHosts":
                    return Reply("VS200_GetHostsReply", key, Success, null, new XElement("Hosts", Uncommitted(_hosts)));
                case "VS200_GetVisitors":
                    return Reply("VS200_GetVisitorsReply", key, Success, null, new XElement("Visitors", Uncommitted(_visitors)));
                case "VS200_CommitHosts":
                    Commit(_hosts, request.Element("Hosts"), "HostRecordId");
                    return null;
                case "VS200_CommitVisitors":
                    Commit(_visitors, request.Element("Visitors"), "VisitorRecordId");
                    return null;
                case "VS200_Confirm":
                    if (!_hosts.ContainsKey((string)request.Element("HostRecordId") ?? string.Empty))
                        return Reply("VS200_Result", key, HostNotFound, string.Empty);
                    _waiting.Add(request);
                    return Reply("VS200_Result", key, Success, string.Empty);
                case "VS200_Arrival":
                case "VS200_Departure":
                    _received.Add(request);
                    return _visitors.ContainsKey((string)request.Element("VisitorRecordId") ?? string.Empty)
                        ? Reply("VS200_Result", key, Success, string.Empty)
                        : Reply("VS200_Result", key, CustomError, "Unknown visitor");
                case "VS200_VisitorLog":
                    _received.Add(request);
                    XElement visitors = new XElement("Visitors");
                    foreach (XElement visitor in request.Element("Visitors")?.Elements("Visitor") ?? Enumerable.Empty<XElement>())
                    {
                        int code = _visitors.ContainsKey((string)visitor.Element("VisitorRecordId") ?? string.Empty) ? Success : CustomError;
                        visitors.Add(new XElement("Visitor", visitor.Element("VisitorRecordId"),
                            visitor.Element("Arrival") == null ? null : Error("ArrivalError", code, string.Empty),
                            visitor.Element("Departure") == null ? null : Error("DepartureError", code, string.Empty)));
                    }
                    return Reply("VS200_VisitorLogReply", key, Success, string.Empty, visitors);
                default:
                    return Reply("VS200_Result", key, MessageUnknown, request.Name.LocalName);
            }
        }

        public IResult AddHost(string xml)
        {
            return Add(_hosts, xml, "HostRecordId", "VS200_HostChanged");
        }

        public IResult AddVisitor(string xml)
        {
            return Add(_visitors, xml, "VisitorRecordId", "VS200_NewVisitor");
        }

        private IResult Add(Dictionary<string, Record> records, string xml, string idName, string pushName)
        {
            XElement element;
            try { element = XElement.Parse(xml); }
            catch (Exception e) { return Results.BadRequest(e.Message); }
            string id = (string)element.Element(idName);
            if (string.IsNullOrWhiteSpace(id))
                return Results.BadRequest(idName + " is required");
            lock (_lock)
                records[id] = new Record { Xml = element };
            Push(key => Reply(pushName, key, Success, string.Empty, element));
            return Results.Ok(id);
        }

        /// <summary>
        /// The host answers the visitor waiting with this ID number; an accepted visitor becomes a
        /// visit with its record id, OTP and the area group of the host's address.
        /// </summary>
        public IResult Confirm(string id, bool accept)
        {
            XElement request;
            XElement reply;
            lock (_lock)
            {
                request = _waiting.FirstOrDefault(r => (string)r.Element("Visitor")?.Element("ID_Number") == id);
                if (request == null)
                    return Results.NotFound();
                _waiting.Remove(request);

                string hostRecordId = (string)request.Element("HostRecordId");
                string visitorRecordId = (++_lastVisitorRecordId).ToString();
                string otp = Random.Shared.Next(100000, 1000000).ToString();
                string date = DateTime.Today.ToString("yyyy-MM-dd");
                XElement address = _hosts[hostRecordId].Xml.Element("Addresses")?.Elements("HostAddress")
                    .FirstOrDefault(a => (string)a.Element("AddressRecordId") == (string)request.Element("AddressRecordId"));
                string areaGroup = (string)address?.Element("AreaGroup") ?? "1";
                XElement visitor = request.Element("Visitor");

                reply = Reply("VS200_ConfirmReply", (string)request.Element("ProductKey"), accept ? Success : HostRejectsTheVisiting, string.Empty,
                    new XElement("HostRecordId", hostRecordId), new XElement("VisitorRecordId", visitorRecordId), new XElement("Date", date),
                    new XElement("OTP", otp), new XElement("AreaGroup", areaGroup), visitor);
                if (accept)
                {
                    _visitors[visitorRecordId] = new Record
                    {
                        Xml = new XElement("Visitor", new XElement("VisitorRecordId", visitorRecordId), new XElement("HostRecordId", hostRecordId),
                            new XElement("Date", date), visitor.Element("Name"), visitor.Element("Surname"), visitor.Element("Phone"),
                            new XElement("OTP", otp), new XElement("AreaGroup", areaGroup), visitor.Element("TimeStamp"))
                    };
                }
            }
            Push(key => Group(key) == Group((string)reply.Element("ProductKey")) ? reply : null);
            return Results.Ok();
        }

        public string State()
        {
            lock (_lock)
            {
                return new XElement("State",
                    new XElement("Sites", _sites.Values.Sum()),
                    new XElement("Hosts", _hosts.Select(h => new XElement("Host", new XAttribute("id", h.Key), new XAttribute("commit", h.Value.Commit ?? string.Empty)))),
                    new XElement("Visitors", _visitors.Select(v => new XElement("Visitor", new XAttribute("id", v.Key), new XAttribute("commit", v.Value.Commit ?? string.Empty)))),
                    new XElement("Received", _received),
                    new XElement("Waiting", _waiting)).ToString();
            }
        }

        private void Push(Func<string, XElement> message)
        {
            List<string> keys;
            lock (_lock)
                keys = _sites.Where(s => s.Value > 0).Select(s => s.Key).ToList();
            foreach (string key in keys)
            {
                XElement xml = message(key);
                if (xml != null)
                    _hub.Clients.Group(key).SendAsync("CallSite", Pack(key, xml));
            }
        }

        private IEnumerable<XElement> Uncommitted(Dictionary<string, Record> records)
        {
            return records.Values.Where(r => r.Commit == null).Take(20).Select(r => r.Xml).ToList();
        }

        private static void Commit(Dictionary<string, Record> records, XElement parent, string idName)
        {
            foreach (XElement commit in parent?.Elements() ?? Enumerable.Empty<XElement>())
            {
                if (records.TryGetValue((string)commit.Element(idName) ?? string.Empty, out Record record))
                    record.Commit = (string)commit.Element("Error")?.Element("ErrorCode") ?? string.Empty;
            }
        }

        private static XElement Error(string name, int code, string description)
        {
            return new XElement(name, new XElement("ErrorCode", code), new XElement("Description", description));
        }

        private static XElement Reply(string name, string productKey, int code, string description, params object[] content)
        {
            return new XElement(name, new XElement("ProductKey", productKey), Error("Error", code, description ?? string.Empty), content);
        }

        private static bool Unpack(byte[] data, out string productKey, out string xml)
        {
            productKey = xml = string.Empty;
            if (data == null)
                return false;
            byte[] key = new byte[256], text = new byte[data.Length + 1];
            int keySize = key.Length, textSize = text.Length;
            if (Seltalor3_ExtractDataWebService(false, data, data.Length, key, ref keySize, text, ref textSize) != 1)
                return false;
            productKey = Encoding.UTF8.GetString(key, 0, keySize);
            xml = Encoding.UTF8.GetString(text, 0, textSize);
            return true;
        }

        /// <summary>
        /// The site counts a reply under 50 bytes as none; every reply here carries its product key.
        /// </summary>
        private static byte[] Pack(string productKey, XElement xml)
        {
            string text = xml.ToString(SaveOptions.DisableFormatting);
            byte[] data = new byte[Encoding.UTF8.GetByteCount(text) + productKey.Length + 64];
            int size = data.Length;
            if (Seltalor3_CompactDataWebService(true, productKey, text, data, ref size) != 1)
                return null;
            Array.Resize(ref data, size);
            return data;
        }
    }
}
