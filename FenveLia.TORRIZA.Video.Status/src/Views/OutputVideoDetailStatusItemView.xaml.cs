/*
 * Code-behind that does nothing beyond loading the control's XAML markup.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Status.Views
{
	public partial class OutputVideoDetailStatusItemView : UserControl
	{
		public OutputVideoDetailStatusItemView()
		{
			InitializeComponent();
		}
	}
}
