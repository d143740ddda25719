/*
 * Result codes for VS200 tag replies: zero, also named NoError, is success, -1 means awaiting
 * visitor confirmation, and 99 is a custom error.
 */
namespace JalbeNia.VS200.Tags
{
    public enum ErrorCode
    {
        WaitVisitorConfirmation = -1,
        Success = 0,
        NoError = Success,
        IncorrectProductKey = 1,
        SiteNotActivated = 2,
        AccountSuspended = 3,
        InvalidMessageParameter = 4,
        MessageUnknown = 5,
        DatabaseError = 6,
        Timeout = 7,
        HostNotFound = 8,
        OTP_NotFound = 9,
        HostRejectsTheVisiting = 10,
        CustomError = 99
    }

}
