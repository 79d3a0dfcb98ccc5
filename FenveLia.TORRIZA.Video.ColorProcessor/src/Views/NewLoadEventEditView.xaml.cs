/*
 * Code-behind for a user control; everything it shows comes from XAML, loaded when constructed.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// NewLoadEventEditView.xaml の相互作用ロジック
    /// </summary>
    public partial class NewLoadEventEditView : UserControl
    {
        public NewLoadEventEditView()
        {
            InitializeComponent();
        }
    }
}
