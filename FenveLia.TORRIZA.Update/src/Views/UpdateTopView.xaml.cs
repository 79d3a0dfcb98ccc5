/*
 * Code-behind for the update top view; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Update.Views
{
    /// <summary>
    /// UpdateTopView.xaml の相互作用ロジック
    /// </summary>
    public partial class UpdateTopView : UserControl
    {
        public UpdateTopView()
        {
            InitializeComponent();
        }
    }
}
