/*
 * Code-behind for a WPF user control; the constructor only runs InitializeComponent, building the
 * content declared in XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessorSource.Views
{
    /// <summary>
    /// ColorProcessorSourceView.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorProcessorSourceView : UserControl
    {
        public ColorProcessorSourceView()
        {
            InitializeComponent();
        }
    }
}
