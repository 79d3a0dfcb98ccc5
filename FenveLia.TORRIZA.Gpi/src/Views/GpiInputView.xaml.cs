/*
 * View navigated into each GpiInputRegion, one per port; loads XAML only.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Gpi.Views
{
    public partial class GpiInputView : UserControl
    {
        public GpiInputView()
        {
            InitializeComponent();
        }
    }
}
