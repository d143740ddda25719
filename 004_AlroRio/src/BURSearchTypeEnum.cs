/*
 * Search mode codes; each value equals the K count in its name, e.g. 0x32 is 50.
 */
namespace AlroRio
{
    public enum BURSearchTypeEnum
    {
        OneKSearchMode = 0x01,
        ThreeKSearchMode = 0x03,
        TenKSearchMode = 0x0A,
        FiftyKSearchMode = 0x32,
    }
}
