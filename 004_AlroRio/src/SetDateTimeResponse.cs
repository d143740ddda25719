/*
 * Adds no payload parsing, so a reply exposes only the header fields and any error code.
 */
namespace AlroRio
{
    internal class SetDateTimeResponse : Response
    {
    }
}
