using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.SystemPhase.Views
{
    /// <summary>
    /// 時序設置模塊
    /// </summary>
   public partial class TimingSettingView : UserControl
    {
        #region 構造函數
        /// <summary>
        /// Initializes a new instance of the <see cref="TimingSettingView"/> class.
        /// </summary>
        public TimingSettingView()
        {
            // Loads the XAML markup into this control. Without it the control shows none of the
            // content declared in TimingSettingView.xaml.
            InitializeComponent();
        }
        #endregion
    }
}
