using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// MadiTopGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class MadiTopGainView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent.
        /// </summary>
        public MadiTopGainView()
        {
            InitializeComponent();
        }
    }
}
