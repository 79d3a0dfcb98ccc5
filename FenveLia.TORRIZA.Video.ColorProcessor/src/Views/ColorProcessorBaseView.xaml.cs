/*
 * User control whose code-behind holds no logic: the constructor only builds the XAML-declared
 * visual tree.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ColorProcessor.Views
{
    /// <summary>
    /// ColorProcessorBaseView.xaml の相互作用ロジック
    /// </summary>
    public partial class ColorProcessorBaseView : UserControl
    {
        public ColorProcessorBaseView()
        {
            InitializeComponent();
        }
    }
}
