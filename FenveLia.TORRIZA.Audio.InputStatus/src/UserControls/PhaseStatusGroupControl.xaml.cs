/*
 * Code-behind for the phase status group panel; its constructor only loads the layout defined in
 * the XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputStatus.UserControls
{
    /// <summary>
    /// PhaseStatusGroupControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PhaseStatusGroupControl : UserControl
    {
        public PhaseStatusGroupControl()
        {
            InitializeComponent();
        }
    }
}
