/*
 * Code-behind for a user control; construction just loads the markup from XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class SdLineMaskItemView : UserControl
    {
        public SdLineMaskItemView()
        {
            InitializeComponent();
        }
    }
}
