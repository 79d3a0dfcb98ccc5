/*
 * Code-behind for a user control; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.BypassSelect.Views
{
    public partial class BypassSelectView : UserControl
    {
        public BypassSelectView()
        {
            InitializeComponent();
        }
    }
}
