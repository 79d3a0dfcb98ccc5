/*
 * WPF user control whose constructor only calls InitializeComponent to build its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// YCbCrClipView.xaml の相互作用ロジック
    /// </summary>
    public partial class YCbCrClipView : UserControl
    {
        public YCbCrClipView()
        {
            InitializeComponent();
        }
    }
}
