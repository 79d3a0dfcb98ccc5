/*
 * Code-behind only: InitializeComponent loads the layout defined in the matching XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.SourceSelect.Views
{
    public partial class SourceSelectView : UserControl
    {
        public SourceSelectView()
        {
            InitializeComponent();
        }
    }
}
