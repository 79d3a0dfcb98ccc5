/*
 * Code-behind holding no logic; the constructor only builds the XAML-declared content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class TimeCodeEmbeddedView : UserControl
    {
        public TimeCodeEmbeddedView()
        {
            InitializeComponent();
        }
    }
}
