using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// MasterSlaveGroupGainContentView.xaml の相互作用ロジック
    /// </summary>
    public partial class MasterSlaveGroupGainContentView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent to build
        /// its XAML.
        /// </summary>
        public MasterSlaveGroupGainContentView()
        {
            InitializeComponent();
        }
    }
}
