/*
 * No logic here; the constructor only loads the control from its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Status.Views
{
	public partial class VideoStatusTopView : UserControl
	{
		public VideoStatusTopView()
		{
			InitializeComponent();
		}
	}
}
