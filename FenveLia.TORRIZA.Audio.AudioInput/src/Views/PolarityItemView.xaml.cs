/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.AudioInput.Views
{
    public partial class PolarityItemView : UserControl
    {
        public PolarityItemView()
        {
            InitializeComponent();
        }
    }
}
