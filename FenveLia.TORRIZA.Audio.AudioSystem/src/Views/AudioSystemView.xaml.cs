/*
 * WPF user control code-behind whose constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.AudioSystem.Views
{
	/// <summary>
	/// AudioSystemView.xaml の相互作用ロジック
	/// </summary>
	public partial class AudioSystemView : UserControl
	{
		public AudioSystemView ()
		{
			InitializeComponent ();
		}
	}
}
