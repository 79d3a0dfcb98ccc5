/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputDelay.Views
{
    public partial class InputDelayView : UserControl
    {
        public InputDelayView()
        {
            InitializeComponent();
        }
    }
}
