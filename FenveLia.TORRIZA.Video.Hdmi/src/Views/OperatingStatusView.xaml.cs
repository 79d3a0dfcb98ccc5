using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI metadata operating state.
    /// </summary>
    public partial class OperatingStatusView : UserControl
    {
        public OperatingStatusView()
        {
            InitializeComponent();
        }
    }
}
