/*
 * Code-behind with no logic; the constructor loads the XAML-defined control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    public partial class SynchronizerItemControl : UserControl
    {
        public SynchronizerItemControl()
        {
            InitializeComponent();
        }
    }
}
