using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI metadata luminance status.
    /// </summary>
    public partial class LuminanceStatusView : UserControl
    {
        public LuminanceStatusView()
        {
            InitializeComponent();
        }
    }
}
