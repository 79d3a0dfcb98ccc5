/*
 * Code-behind for a WPF user control that only loads its XAML layout on construction.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// SplitView.xaml の相互作用ロジック
    /// </summary>
    public partial class SplitView : UserControl
    {
        public SplitView()
        {
            InitializeComponent();
        }
    }
}
