/*
 * Code-behind that only builds the control's XAML-declared content at construction.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class HorizontalMuxView : UserControl
    {
        public HorizontalMuxView()
        {
            InitializeComponent();
        }
    }
}
