/*
 * Loads the Video tab view's XAML; there is no further code.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Views
{
    public partial class VideoTopView : UserControl
    {
        public VideoTopView()
        {
            InitializeComponent();
        }
    }
}
