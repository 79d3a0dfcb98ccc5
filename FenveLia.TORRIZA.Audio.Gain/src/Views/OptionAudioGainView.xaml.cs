using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// OptionAudioGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class OptionAudioGainView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent for its
        /// XAML.
        /// </summary>
        public OptionAudioGainView()
        {
            InitializeComponent();
        }
    }
}
