/*
 * Numeric codes for the kinds of message exchanged with a device; None is -1, so it never collides
 * with a real message code.
 */
namespace JalbeNia
{
    public enum MessageType
    {
        None = -1,
        RequestLicence = 1,
        ReplyLicence = 2,
        RequestAG = 3,
        ReplyAG = 4,
        Visitor = 5,
        ReplyVisitor = 6,
        ReplyVisitorEnrolment = 7,
        Error = 8,
        RequestVisitorConfirm = 9,
        RequestGetHostRecordId = 10
    }
}
