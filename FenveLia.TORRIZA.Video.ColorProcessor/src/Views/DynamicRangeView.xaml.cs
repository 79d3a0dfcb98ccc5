/*
 * Code-behind with no behaviour of its own; the constructor loads the control's XAML-defined
 * content and returns.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// DynamicRangeView.xaml の相互作用ロジック
    /// </summary>
    public partial class DynamicRangeView : UserControl
    {
        public DynamicRangeView()
        {
            InitializeComponent();
        }
    }
}
