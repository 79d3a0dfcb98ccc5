using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI metadata EOTF status.
    /// </summary>
    public partial class EotfStatusView : UserControl
    {
        public EotfStatusView()
        {
            InitializeComponent();
        }
    }
}
