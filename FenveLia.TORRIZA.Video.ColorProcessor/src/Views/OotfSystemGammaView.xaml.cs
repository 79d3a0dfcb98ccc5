/*
 * Code-behind for a WPF user control; the constructor only runs InitializeComponent to load its
 * XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// OotfSystemGammaView.xaml の相互作用ロジック
    /// </summary>
    public partial class OotfSystemGammaView : UserControl
    {
        public OotfSystemGammaView()
        {
            InitializeComponent();
        }
    }
}
