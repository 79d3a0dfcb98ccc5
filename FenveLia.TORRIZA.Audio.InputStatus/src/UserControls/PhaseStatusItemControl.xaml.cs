/*
 * Code-behind whose constructor only calls InitializeComponent to build the XAML-defined control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputStatus.UserControls
{
    public partial class PhaseStatusItemControl : UserControl
    {
        public PhaseStatusItemControl()
        {
            InitializeComponent();
        }
    }
}
