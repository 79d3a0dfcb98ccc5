/*
 * User control whose code-behind only calls InitializeComponent to load its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class TimeCodeGeneratorView : UserControl
    {
        public TimeCodeGeneratorView()
        {
            InitializeComponent();
        }
    }
}
