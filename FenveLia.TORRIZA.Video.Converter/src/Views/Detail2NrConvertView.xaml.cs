using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Adaptive NR page: noise reduction and directional interpolation.
    /// </summary>
    public partial class Detail2NrConvertView : UserControl
    {
        public Detail2NrConvertView()
        {
            InitializeComponent();
        }
    }
}
