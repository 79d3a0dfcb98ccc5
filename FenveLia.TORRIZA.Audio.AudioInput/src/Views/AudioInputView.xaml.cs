/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.AudioInput.Views
{
    public partial class AudioInputView : UserControl
    {
        public AudioInputView()
        {
            InitializeComponent();
        }
    }
}
