/*
 * Code-behind for the WPF user control, whose constructor only loads its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.AudioSourceSelect.Views
{
    /// <summary>
    /// AudioSourceSelectView.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioSourceSelectView : UserControl
    {
        public AudioSourceSelectView()
        {
            InitializeComponent();
        }
    }
}
