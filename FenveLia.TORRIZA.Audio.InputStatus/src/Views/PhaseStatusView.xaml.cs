/*
 * Code-behind for the phase status view, which only loads its XAML layout.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.InputStatus.Views
{
  /// <summary>
  /// PhaseStatusView.xaml の相互作用ロジック
  /// </summary>
  public partial class PhaseStatusView : UserControl
  {
    public PhaseStatusView()
    {
      InitializeComponent();
    }
  }
}
