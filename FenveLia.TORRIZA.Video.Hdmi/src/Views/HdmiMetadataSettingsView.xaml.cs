using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI output metadata settings, with one gamut item per primary and the white point.
    /// </summary>
    public partial class HdmiMetadataSettingsView : UserControl
    {
        public HdmiMetadataSettingsView()
        {
            InitializeComponent();
        }
    }
}
