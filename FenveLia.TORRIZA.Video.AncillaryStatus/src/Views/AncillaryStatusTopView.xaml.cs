/*
 * WPF user control whose constructor only builds the XAML-defined content, with no other logic.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.AncillaryStatus.Views
{
    public partial class AncillaryStatusTopView : UserControl
    {
        public AncillaryStatusTopView()
        {
            InitializeComponent();
        }
    }
}
