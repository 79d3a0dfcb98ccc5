/*
 * Code-behind for a user control that only loads its XAML content on construction.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class VerticalMuxView : UserControl
    {
        public VerticalMuxView()
        {
            InitializeComponent();
        }
    }
}
