using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.OutputStatus.Views
{
	public partial class OutputDanteStatusView : UserControl
	{
		/// <summary>
		/// Code-behind whose constructor only calls InitializeComponent for its XAML.
		/// </summary>
		public OutputDanteStatusView()
		{
			InitializeComponent();
		}
	}
}
