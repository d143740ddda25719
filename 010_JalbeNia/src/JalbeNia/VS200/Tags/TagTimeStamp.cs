/*
 * Holds one optional moment in UTC. SetDateTime converts a local or UTC time to UTC, FromXmlNode
 * takes the parsed text as already being UTC, and ToDateTime gives it back as local or UTC time.
 * An unset moment stays null and is written as an empty TimeStamp element.
 */
using System;
using System.Xml;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// A moment held and sent in UTC, e.g. &lt;TimeStamp&gt;2024-03-05 08:15:00&lt;/TimeStamp&gt;.
    /// </summary>
    public class TagTimeStamp
    {
        private DateTime? _dtUtc;

        public bool IsValid { get { return _dtUtc != null; } }

        public void Init()
        {
            _dtUtc = null;
        }

        public void SetDateTime(DateTime dt)
        {
            // Times are stored in UTC whatever their source, so all later comparisons and output
            // use one zone.
            _dtUtc = dt.ToUniversalTime();
        }

        public DateTime? ToDateTime(bool bLocal)
        {
            if (_dtUtc == null)
                return null;
            return bLocal ? _dtUtc.Value.ToLocalTime() : _dtUtc.Value;
        }

        public void FromXmlNode(XmlNode parent)
        {
            DateTime? dt = Tool.NodeToDateTime(parent, "TimeStamp", Tool.DateTimeFormat);
            // The text carries no zone, so it is marked as UTC without being shifted.
            _dtUtc = (dt == null) ? (DateTime?)null : DateTime.SpecifyKind(dt.Value, DateTimeKind.Utc);
        }

        public string ToXmlString()
        {
            // A set moment is written as yyyy-MM-dd HH:mm:ss in UTC; an unset one is written as
            // <TimeStamp></TimeStamp>.
            return Tool.Element("TimeStamp", _dtUtc);
        }
    }
}
