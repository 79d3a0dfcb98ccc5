/*
 * Code-behind for a WPF user control whose layout comes from its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// DynamicRangeGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class DynamicRangeGainView : UserControl
    {
        public DynamicRangeGainView()
        {
            // Builds the XAML-defined content before anything uses its elements.
            InitializeComponent();
        }
    }
}
