/*
 * WPF user control whose constructor loads its XAML content and holds no further logic.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// LoadEventView.xaml の相互作用ロジック
    /// </summary>
    public partial class LoadEventView : UserControl
    {
        public LoadEventView()
        {
            InitializeComponent();
        }
    }
}
