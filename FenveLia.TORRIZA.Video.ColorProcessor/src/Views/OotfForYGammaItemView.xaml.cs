/*
 * WPF user control whose code-behind does nothing beyond InitializeComponent, which builds the
 * XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// OotfForYGammaItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class OotfForYGammaItemView : UserControl
    {
        public OotfForYGammaItemView()
        {
            InitializeComponent();
        }
    }
}
