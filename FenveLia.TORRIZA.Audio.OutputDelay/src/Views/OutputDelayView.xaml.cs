/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.OutputDelay.Views
{
    public partial class OutputDelayView : UserControl
    {
        public OutputDelayView()
        {
            InitializeComponent();
        }
    }
}
