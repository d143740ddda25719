/*
 * Two image type codes: color is 0 and surface is 1.
 */
namespace AlroRio
{
    public enum ImageTypeEnum
    {
        Color = 0x00,
        Surface = 0x01,        
    }
}
