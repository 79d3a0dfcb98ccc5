/*
 * WPF user control; all content is declared in XAML and built by the constructor's
 * InitializeComponent call.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// DifferentialView.xaml の相互作用ロジック
    /// </summary>
    public partial class DifferentialView : UserControl
    {
        public DifferentialView()
        {
            InitializeComponent();
        }
    }
}
