using System.Windows.Forms;

namespace RendaVan
{
    /// <summary>
    /// Flat button of the tool's views and dialogs.
    /// </summary>
    class CustomButton : Button
    {
    }
}
