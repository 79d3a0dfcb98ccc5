/*
 * WPF user control; the constructor only instantiates the content described in XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class TimeCodeView : UserControl
    {
        public TimeCodeView()
        {
            InitializeComponent();
        }
    }
}
