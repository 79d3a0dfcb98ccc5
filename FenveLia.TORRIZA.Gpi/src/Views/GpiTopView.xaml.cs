/*
 * Code-behind for the GPI top view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Gpi.Views
{
    public partial class GpiTopView : UserControl
    {
        public GpiTopView()
        {
            InitializeComponent();
        }
    }
}
