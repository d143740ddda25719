namespace JalbeNia
{
    /// <summary>
    /// Text read from station and cloud messages, converted the way WelteDor.Tools does it.
    /// </summary>
    public static class StringExtensions
    {
        public static int ToInt(this string value)
        {
            return WelteDor.Tools.ToInt(value);
        }

        public static long ToLong(this string value)
        {
            return WelteDor.Tools.ToLong(value);
        }
    }
}
