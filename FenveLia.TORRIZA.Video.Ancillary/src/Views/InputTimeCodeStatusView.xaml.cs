/*
 * WPF user control; all layout comes from XAML, loaded by InitializeComponent at construction.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class InputTimeCodeStatusView : UserControl
    {
        public InputTimeCodeStatusView()
        {
            InitializeComponent();
        }
    }
}
