/*
 * Code-behind whose constructor only calls InitializeComponent to build the XAML-defined control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.OutputDelay.Views
{
    public partial class MadiOptionOutputDelayView : UserControl
    {
        public MadiOptionOutputDelayView()
        {
            InitializeComponent();
        }
    }
}
