using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// AnalogMasterSlaveGroupGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class AnalogMasterSlaveGroupGainView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent to build
        /// its XAML.
        /// </summary>
        public AnalogMasterSlaveGroupGainView()
        {
            InitializeComponent();
        }
    }
}
