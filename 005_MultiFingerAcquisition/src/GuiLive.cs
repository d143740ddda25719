using System.Windows;
using System.Windows.Controls;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// Interaction logic for GuiLive.xaml
    /// </summary>
    public partial class GuiLive : Window
    {
        public GuiLive()
        {
            // Loads the XAML; multiFingerAcquisitionControl stays null until this runs.
            InitializeComponent();
        }
    }
}
