/*
 * Code-behind whose constructor only calls InitializeComponent to build the XAML-defined control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.AudioInput.Views
{
    public partial class OptionInputSettingView : UserControl
    {
        public OptionInputSettingView()
        {
            InitializeComponent();
        }
    }
}
