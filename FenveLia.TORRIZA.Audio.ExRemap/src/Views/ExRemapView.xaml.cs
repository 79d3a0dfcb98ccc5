/*
 * Code-behind whose constructor only calls InitializeComponent for its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.ExRemap.Views
{
	public partial class ExRemapView : UserControl
	{
		public ExRemapView()
		{
			InitializeComponent();
		}
	}
}
