/*
 * Code-behind of the Audio tab view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Views
{
    public partial class AudioTopView : UserControl
    {
        public AudioTopView()
        {
            InitializeComponent();
        }
    }
}
