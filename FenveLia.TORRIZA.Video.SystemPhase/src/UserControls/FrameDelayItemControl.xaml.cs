/*
 * Bare code-behind: the constructor only loads the control defined in XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    public partial class FrameDelayItemControl : UserControl
    {
        public FrameDelayItemControl()
        {
            InitializeComponent();
        }
    }
}
