/*
 * User control whose constructor only runs InitializeComponent to load its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.ReferenceSource.Views
{
    public partial class ReferenceSourceView : UserControl
    {
        public ReferenceSourceView()
        {
            InitializeComponent();
        }
    }
}
