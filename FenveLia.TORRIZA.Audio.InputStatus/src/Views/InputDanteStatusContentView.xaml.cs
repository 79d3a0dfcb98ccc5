/*
 * Code-behind whose constructor only calls InitializeComponent to build the XAML-defined control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputStatus.Views
{
    public partial class InputDanteStatusContentView : UserControl
    {
        public InputDanteStatusContentView()
        {
            InitializeComponent();
        }
    }
}
