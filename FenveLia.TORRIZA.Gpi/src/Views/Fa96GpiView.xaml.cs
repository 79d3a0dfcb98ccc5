/*
 * Code-behind for Fa96GpiView, whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Gpi.Views
{
    public partial class Fa96GpiView : UserControl
    {
        public Fa96GpiView()
        {
            InitializeComponent();
        }
    }
}
