using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// HDMI pop-up for the input or the output: the page buttons above the chosen page.
    /// </summary>
    public partial class HdmiContentBaseView : UserControl
    {
        public HdmiContentBaseView()
        {
            InitializeComponent();
        }
    }
}
