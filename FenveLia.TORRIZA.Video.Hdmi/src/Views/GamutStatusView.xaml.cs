using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI metadata gamut status, with one item per primary and the white point.
    /// </summary>
    public partial class GamutStatusView : UserControl
    {
        public GamutStatusView()
        {
            InitializeComponent();
        }
    }
}
