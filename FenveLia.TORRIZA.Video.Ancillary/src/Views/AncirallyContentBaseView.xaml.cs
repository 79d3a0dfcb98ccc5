/*
 * Code-behind for a WPF user control whose constructor just loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Ancillary.Views
{
    public partial class AncirallyContentBaseView : UserControl
    {
        public AncirallyContentBaseView()
        {
            InitializeComponent();
        }
    }
}
