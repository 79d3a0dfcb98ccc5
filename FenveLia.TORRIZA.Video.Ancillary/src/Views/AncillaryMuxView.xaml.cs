/*
 * WPF user control; its constructor only builds the content defined in XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class AncillaryMuxView : UserControl
    {
        public AncillaryMuxView()
        {
            InitializeComponent();
        }
    }
}
