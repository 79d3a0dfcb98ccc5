/*
 * WPF user control whose constructor does nothing beyond loading its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class ClosedCaptionView : UserControl
    {
        public ClosedCaptionView()
        {
            InitializeComponent();
        }
    }
}
