/*
 * WPF user control; its constructor loads the XAML-defined content and holds no further logic.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// ProcessAmpView.xaml の相互作用ロジック
    /// </summary>
    public partial class ProcessAmpView : UserControl
    {
        public ProcessAmpView()
        {
            InitializeComponent();
        }
    }
}
