/*
 * Code-behind for the ancillary trigger control; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public partial class InputAncillaryEventTriggerControl : UserControl
  {
    public InputAncillaryEventTriggerControl()
    {
      InitializeComponent();
    }
  }
}
