/*
 * Code-behind for a WPF user control; construction just runs InitializeComponent, building
 * everything declared in the XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// ColorProcBlockDiagramView.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorProcBlockDiagramView : UserControl
    {
        public ColorProcBlockDiagramView()
        {
            InitializeComponent();
        }
    }
}
