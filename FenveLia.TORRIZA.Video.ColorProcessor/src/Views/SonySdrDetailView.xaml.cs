/*
 * User control code-behind with no logic; construction only builds the visual tree declared in
 * XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// SonySdrDetailView.xaml の相互作用ロジック
    /// </summary>
    public partial class SonySdrDetailView : UserControl
    {
        public SonySdrDetailView()
        {
            InitializeComponent();
        }
    }
}
