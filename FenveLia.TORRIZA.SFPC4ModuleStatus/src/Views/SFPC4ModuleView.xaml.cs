/*
 * Code-behind for the module view; the constructor only loads the XAML-defined component tree.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus.Views
{
    /// <summary>
    /// SFPC4ModuleView.xaml の相互作用ロジック
    /// </summary>
    public partial class SFPC4ModuleView
    {
        public SFPC4ModuleView()
        {
            InitializeComponent();
        }

    }
}
