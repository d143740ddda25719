/*
 * Reads the simple child elements of the cloud messages and writes them back. Each reader returns
 * false only for a required value that is missing or out of range, and on every path it sets its
 * out value first, so callers can use it either way. Element writes one escaped element, and
 * Required builds the InvalidMessageParameter error that the Tag classes return on a failed read.
 */
using System;
using System.Globalization;
using System.Security;
using System.Xml;

namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// Reads the simple child elements of the cloud messages and writes them back.
    /// </summary>
    internal static class Tool
    {
        /// <summary>
        /// The invariant date format used for the Date elements.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd";
        /// <summary>
        /// The invariant date and time format used for TimeStamp elements and for every DateTime
        /// passed to Element.
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// A missing or blank element gives an empty value: false when it is required, true otherwise.
        /// </summary>
        public static bool SimpleNodeToString(out string value, bool bRequired, XmlNode parent, string nodeName)
        {
            value = string.Empty;
            XmlNode node = (parent == null) ? null : parent.SelectSingleNode(nodeName);
            // A whitespace-only element is treated as missing.
            if (node == null || string.IsNullOrWhiteSpace(node.InnerText))
                return !bRequired;
            // Surrounding whitespace is removed, e.g. " 42 " gives "42".
            value = node.InnerText.Trim();
            return true;
        }

        /// <summary>
        /// A present value must be a number of at least lMinimum.
        /// </summary>
        public static bool SimpleNodeToLong(out long value, bool bRequired, XmlNode parent, string nodeName, long lMinimum)
        {
            value = 0;
            string text;
            // Only a required element that is missing or blank fails here.
            if (!SimpleNodeToString(out text, bRequired, parent, nodeName))
                return false;
            // An optional missing element succeeds with value 0 and skips the minimum check.
            if (text.Length < 1)
                return true;
            value = WelteDor.Tools.ToLong(text);
            // The value must reach lMinimum, and 0 counts only when the text is all zeros. With
            // lMinimum 1, "7" passes and "0" fails. With lMinimum 0, "000" passes, while any other
            // text that converts to 0 fails.
            return value >= lMinimum && (value != 0 || text.Trim('0').Length == 0);
        }

        public static DateTime? NodeToDateTime(XmlNode parent, string nodeName, string format)
        {
            string text;
            DateTime dt;
            SimpleNodeToString(out text, false, parent, nodeName);
            // The parse is exact and culture-invariant; a missing element gives empty text, which
            // fails the parse and returns null.
            if (!DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return null;
            return dt;
        }

        public static string Element(string nodeName, object value)
        {
            // A DateTime is written as yyyy-MM-dd HH:mm:ss, without changing its zone.
            if (value is DateTime)
                value = ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            // The text is escaped for XML, so characters such as & and < are written as entities;
            // null gives an empty element.
            return string.Format("<{0}>{1}</{0}>", nodeName, value == null ? string.Empty : SecurityElement.Escape(value.ToString()));
        }

        public static bool Required(out TagError tagError, string nodeName)
        {
            // Always returns false, so a reader can fail with a single return statement.
            tagError = new TagError(ErrorCode.InvalidMessageParameter, string.Format("Tag <{0}> is required", nodeName));
            return false;
        }
    }
}
