/*
 * User control whose code-behind only builds the XAML-declared content when the control is
 * constructed.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// OotfForYGammaView.xaml の相互作用ロジック
    /// </summary>
    public partial class OotfForYGammaView : UserControl
    {
        public OotfForYGammaView()
        {
            InitializeComponent();
        }
    }
}
