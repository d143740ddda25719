namespace JalbeNia.VS200.Tags
{
    /// <summary>
    /// One visitor's arrival and departure of a day, as sent in VS200_VisitorLog.
    /// </summary>
    public class TagVisitorLog
    {
        public TagTagVisitor Arrival { get; set; }
        public TagTagVisitor Departure { get; set; }
    }
}
