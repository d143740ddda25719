/*
 * Finger data format codes, decoded from byte 0 of a finger data format reply.
 */
namespace AlroRio
{
    public enum FingerDataFormatEnum
    {
        UserRecord = 0x00,
        ThreeFortyEightByte = 0x01,
        OneTo500Searching = 0x02,
        OneTo200Searching = 0x03,
        OneTo1Universal = 0x04,
        OneToNUniversal = 0x05,
    }
}
