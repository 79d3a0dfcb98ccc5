/*
 * User control code-behind whose only work is loading its XAML-defined visual tree.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class LineSelectView : UserControl
    {
        public LineSelectView()
        {
            InitializeComponent();
        }
    }
}
