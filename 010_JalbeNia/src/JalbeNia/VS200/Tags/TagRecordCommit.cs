/*
 * Writes the site's answer for one received record: an element named by the caller that holds the
 * record's id under its own tag name, followed by the error block.
 */
namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// The site's answer for one received record, e.g.
    /// &lt;Host&gt;&lt;HostRecordId&gt;7&lt;/HostRecordId&gt;&lt;Error&gt;...&lt;/Error&gt;&lt;/Host&gt;.
    /// </summary>
    public class TagRecordCommit
    {
        private string TagName { get; set; }
        private string IdTagName { get; set; }
        private string Id { get; set; }
        private TagError TagError { get; set; }

        public TagRecordCommit(string tagName, string idTagName, string id, TagError tagError)
        {
            TagName = tagName;
            IdTagName = idTagName;
            Id = id;
            // A null error is sent as a success code with an empty description.
            TagError = tagError ?? new TagError();
        }

        public string ToXmlString()
        {
            return string.Format("<{0}>{1}{2}</{0}>", TagName, Tool.Element(IdTagName, Id), TagError.ToXmlString());
        }
    }
}
