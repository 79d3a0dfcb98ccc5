/*
 * User control code-behind; the constructor only calls InitializeComponent to load the XAML
 * layout.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// KneeClipView.xaml の相互作用ロジック
    /// </summary>
    public partial class KneeClipView : UserControl
    {
        public KneeClipView()
        {
            InitializeComponent();
        }
    }
}
