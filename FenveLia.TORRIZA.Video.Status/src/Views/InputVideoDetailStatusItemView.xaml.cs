/*
 * Holds no logic; the constructor just loads the control's XAML layout.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Status.Views
{
	public partial class InputVideoDetailStatusItemView : UserControl
	{
		public InputVideoDetailStatusItemView()
		{
			InitializeComponent();
		}
	}
}
