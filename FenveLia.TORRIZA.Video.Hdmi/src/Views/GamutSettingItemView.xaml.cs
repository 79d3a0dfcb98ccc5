using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Hdmi.Views
{
    /// <summary>
    /// One gamut coordinate pair of the output metadata settings.
    /// </summary>
    public partial class GamutSettingItemView : UserControl
    {
        public GamutSettingItemView()
        {
            InitializeComponent();
        }
    }
}
