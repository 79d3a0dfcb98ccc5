/*
 * Code-behind for the input format event trigger control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public partial class InputFormatEventTriggerControl : UserControl
  {
    public InputFormatEventTriggerControl()
    {
      InitializeComponent();
    }
  }
}
