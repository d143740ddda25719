/*
 * Holds configuration objects shared across the application through static settable properties.
 */
namespace RendaVan
{
    static class Global
    {
        public static WelteDor.Config.Config Config { get; set; }
        public static WelteDor.Config.ConfigData ConfigData { get; set; }
    }
}
