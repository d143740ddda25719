/*
 * Command codes sent as the t query value; GetURL formats the enum by name, e.g. t=Counts, not by
 * number.
 */
namespace EVLAVIK.Requests
{
    public enum SolnovanType
    {
        Unknown = 0x00,
        SerialNumber = 0x01,
        Update = 0x02,
        DeleteUser = 0x03,
        Counts = 0x04,
        Capacity = 0x05,
        SetDateTime = 0x06,
        RequestResult = 0x07,
        DeletePackage = 0x08,
        StartPalmEnrolment = 0x09,
        GetPalmTemplates = 0x0a,
        DeleteAll = 0x63
    }
}
