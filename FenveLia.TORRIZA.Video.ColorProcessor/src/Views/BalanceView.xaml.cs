/*
 * WPF user control with no code-behind logic; the constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// BalanceView.xaml の相互作用ロジック
    /// </summary>
    public partial class BalanceView : UserControl
    {
        public BalanceView()
        {
            InitializeComponent();
        }
    }
}
