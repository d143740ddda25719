/*
 * Six control kinds as an enum, numbered 0 to 5 by default.
 */
namespace RendaVan
{
    public enum ControlType
    {
        Activation,
        Account,
        Settings,
        Devices,
        Hosts,
        Visitors
    }
}
