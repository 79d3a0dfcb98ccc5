/*
 * WPF user control whose constructor loads the XAML layout and does nothing else.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class SdLineMaskView : UserControl
    {
        public SdLineMaskView()
        {
            InitializeComponent();
        }
    }
}
