/*
 * Offers a static entry point that takes an XML string and three flags, and returns at once
 * without doing anything.
 */
using JalbeNia.VS200.Tags;

namespace JalbeNia.VS200
{
    class DebugXml
    {
        public static void Do(string xml, bool bMainForm, bool sending, bool permanent)
        {
        }
    }
}
