/*
 * Code-behind for the mode change view; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Update.Views
{
    /// <summary>
    /// ModeChangeView.xaml の相互作用ロジック
    /// </summary>
    public partial class ModeChangeView : UserControl
    {
        public ModeChangeView()
        {
            InitializeComponent();
        }
    }
}
