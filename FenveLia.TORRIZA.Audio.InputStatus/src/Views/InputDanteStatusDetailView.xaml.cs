/*
 * Code-behind whose constructor only calls InitializeComponent to build the XAML-defined control.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputStatus.Views
{
    public partial class InputDanteStatusDetailView : UserControl
    {
        public InputDanteStatusDetailView()
        {
            InitializeComponent();
        }
    }
}
