using System.Windows.Controls;

namespace FenveLia.TORRIZA.Status.Views
{
    /// <summary>
    /// StatusTopView.xaml の相互作用ロジック
    /// </summary>
    public partial class StatusTopView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusTopView()
        {
            // Loads the XAML content; the view holds only an empty grid.
            InitializeComponent();
        }
    }
}
