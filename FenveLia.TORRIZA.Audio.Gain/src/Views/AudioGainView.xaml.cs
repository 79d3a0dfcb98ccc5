using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// AudioGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioGainView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent.
        /// </summary>
        public AudioGainView()
        {
            InitializeComponent();
        }
    }
}
