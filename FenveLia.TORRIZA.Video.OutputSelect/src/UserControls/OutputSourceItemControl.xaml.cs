/*
 * Code-behind for a user control whose constructor only builds its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.OutputSelect.UserControls
{
    public partial class OutputSourceItemControl : UserControl
    {
        public OutputSourceItemControl()
        {
            InitializeComponent();
        }
    }
}
