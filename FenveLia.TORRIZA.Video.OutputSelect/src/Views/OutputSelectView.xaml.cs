/*
 * Code-behind for the output-select view; its constructor only loads the view's XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.OutputSelect.Views
{
    /// <summary>
    /// OutputSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class OutputSelectView : UserControl
    {
        public OutputSelectView()
        {
            InitializeComponent();
        }
    }
}
