/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputStatus.Views
{
    public partial class InputGroupStatusView : UserControl
    {
        public InputGroupStatusView()
        {
            InitializeComponent();
        }
    }
}
