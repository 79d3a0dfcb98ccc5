using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI settings of one side.
    /// </summary>
    public partial class HdmiSettingView : UserControl
    {
        public HdmiSettingView()
        {
            InitializeComponent();
        }
    }
}
