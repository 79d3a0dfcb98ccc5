/*
 * Only InitializeComponent runs here, building the control from its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    public partial class ResultItemControl : UserControl
    {
        public ResultItemControl()
        {
            InitializeComponent();
        }
    }
}
