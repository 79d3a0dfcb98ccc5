using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// MadiMasterSlaveGroupGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class MadiMasterSlaveGroupGainView : UserControl
    {
        /// <summary>
        /// Builds the XAML view that MadiTopGainViewModel navigates to by name in regions MadiGain1
        /// and MadiGain2.
        /// </summary>
        public MadiMasterSlaveGroupGainView()
        {
            InitializeComponent();
        }
    }
}
