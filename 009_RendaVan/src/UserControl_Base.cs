/*
 * Base for user controls with a ControlType and overridable hooks that load and save
 * configuration.
 */
using System.Windows.Forms;

namespace RendaVan
{
    public class UserControl_Base : UserControl
    {
        public ControlType ControlType { get; set; }

        public virtual void LoadFromConfig()
        {
        }

        public virtual void UpdateGlobalConfig()
        {
        }
    }
}
