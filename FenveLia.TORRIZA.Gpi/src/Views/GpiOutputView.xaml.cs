/*
 * View navigated into each GpiOutputRegion, one per port; loads XAML only.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Gpi.Views
{
    public partial class GpiOutputView : UserControl
    {
        public GpiOutputView()
        {
            InitializeComponent();
        }
    }
}
