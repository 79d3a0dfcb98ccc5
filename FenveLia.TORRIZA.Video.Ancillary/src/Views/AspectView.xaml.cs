/*
 * User control code-behind: construction only runs InitializeComponent to load the XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class AspectView : UserControl
    {
        public AspectView()
        {
            InitializeComponent();
        }
    }
}
