/*
 * Code-behind that only loads the XAML of the SFP module item control; it holds no logic of its
 * own.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus.UserControls
{
    /// <summary>
    /// SFPC4ModuleItemControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SFPC4ModuleItemControl : UserControl
    {
        public SFPC4ModuleItemControl()
        {
            InitializeComponent();
        }
    }
}
