/*
 * Code-behind for the event tab view; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Event.Views
{
  public partial class EventTopView : UserControl
  {
    public EventTopView()
    {
      InitializeComponent();
    }
  }
}
