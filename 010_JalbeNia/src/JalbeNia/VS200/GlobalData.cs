namespace JalbeNia.VS200
{
    /// <summary>
    /// The cloud address, the keys sent in every request header and the VS200 database settings,
    /// filled by VS200_Permanent_Manager.SetConfig from the loaded config.
    /// </summary>
    internal static class GlobalData
    {
        public static string URL { get; set; } = string.Empty;
        public static string ProductKey { get; set; } = string.Empty;
        public static string ActivationKey { get; set; } = string.Empty;
        public static string DbFolder { get; set; } = string.Empty;
        public static string DbUsername { get; set; } = string.Empty;
        public static string DbPassword { get; set; } = string.Empty;
    }
}
