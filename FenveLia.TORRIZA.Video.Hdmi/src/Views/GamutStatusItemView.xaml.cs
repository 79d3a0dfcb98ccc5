using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// One gamut coordinate pair of the metadata status.
    /// </summary>
    public partial class GamutStatusItemView : UserControl
    {
        public GamutStatusItemView()
        {
            InitializeComponent();
        }
    }
}
