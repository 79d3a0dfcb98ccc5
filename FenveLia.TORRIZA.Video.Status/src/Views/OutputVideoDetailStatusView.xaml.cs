/*
 * Constructor-only code-behind: InitializeComponent creates the elements the XAML declares.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Status.Views
{
	public partial class OutputVideoDetailStatusView : UserControl
	{
		public OutputVideoDetailStatusView()
		{
			InitializeComponent();
		}
	}
}
