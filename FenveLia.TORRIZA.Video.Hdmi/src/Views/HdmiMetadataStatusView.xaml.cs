using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI metadata status of one side: operating state, EOTF, gamut and luminance.
    /// </summary>
    public partial class HdmiMetadataStatusView : UserControl
    {
        public HdmiMetadataStatusView()
        {
            InitializeComponent();
        }
    }
}
