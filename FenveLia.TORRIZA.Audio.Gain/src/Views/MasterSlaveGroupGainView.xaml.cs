using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// MasterSlaveGroupGainView.xaml の相互作用ロジック
    /// </summary>
    public partial class MasterSlaveGroupGainView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent for its
        /// XAML.
        /// </summary>
        public MasterSlaveGroupGainView()
        {
            InitializeComponent();
        }
    }
}
