/*
 * Code-behind for a user control; construction only loads the layout declared in XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Converter delay page.
    /// </summary>
    public partial class DelayView : UserControl
    {
        public DelayView()
        {
            InitializeComponent();
        }
    }
}
