/*
 * Code-behind for the converter delay item user control; its constructor only loads the
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    /// <summary>
    /// ConverterDelayItemControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ConverterDelayItemControl : UserControl
    {
        public ConverterDelayItemControl()
        {
            InitializeComponent();
        }
    }
}
