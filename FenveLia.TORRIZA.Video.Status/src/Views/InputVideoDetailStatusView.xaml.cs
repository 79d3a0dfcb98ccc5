/*
 * Only builds the control from its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Status.Views
{
	public partial class InputVideoDetailStatusView : UserControl
	{
		public InputVideoDetailStatusView()
		{
			InitializeComponent();
		}
	}
}
