/*
 * Code-behind for Fa96Db9View, whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Gpi.Views
{
    public partial class Fa96Db9View : UserControl
    {
        public Fa96Db9View()
        {
            InitializeComponent();
        }
    }
}
