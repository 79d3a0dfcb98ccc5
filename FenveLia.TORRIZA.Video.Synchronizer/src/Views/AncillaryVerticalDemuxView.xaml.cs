/*
 * Code-behind that only calls InitializeComponent to build the XAML-declared control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Synchronizer.Views
{
    public partial class AncillaryVerticalDemuxView : UserControl
    {
        public AncillaryVerticalDemuxView()
        {
            InitializeComponent();
        }
    }
}
