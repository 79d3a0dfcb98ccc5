/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.AudioOutput.Views
{
    public partial class EmbeddedMuxItemView : UserControl
    {
        public EmbeddedMuxItemView()
        {
            InitializeComponent();
        }
    }
}
