/*
 * Code-behind that only loads the control's XAML. SFPC4ModuleItemControlViewModel builds one
 * ADValueChannelStatusControlViewModel per A/D value item.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus.UserControls
{
    /// <summary>
    /// ADValueChannelStatusControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ADValueChannelStatusControl : UserControl
    {
        public ADValueChannelStatusControl()
        {
            InitializeComponent();
        }
    }
}
