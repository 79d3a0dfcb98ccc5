/*
 * View that Fa96Db9ViewModel navigates into each GpiInOutRegion; it only loads XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Gpi.Views
{
    public partial class GpiInOutView : UserControl
    {
        public GpiInOutView()
        {
            InitializeComponent();
        }
    }
}
