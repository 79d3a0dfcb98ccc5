using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Gain.Views
{
    /// <summary>
    /// GroupGainContentView.xaml の相互作用ロジック
    /// </summary>
    public partial class GroupGainContentView : UserControl
    {
        /// <summary>
        /// Code-behind for a gain control; the constructor only calls InitializeComponent for its
        /// XAML.
        /// </summary>
        public GroupGainContentView()
        {
            InitializeComponent();
        }
    }
}
