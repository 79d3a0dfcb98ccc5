/*
 * Code-behind for the input audio event trigger control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public partial class InputAudioEventTriggerControl : UserControl
  {
    public InputAudioEventTriggerControl()
    {
      InitializeComponent();
    }
  }
}
