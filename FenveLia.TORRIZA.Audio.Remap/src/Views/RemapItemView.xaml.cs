using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Remap.Views
{
    public partial class RemapItemView : UserControl
    {
        /// <summary>
        /// Code-behind whose constructor only calls InitializeComponent for its XAML.
        /// </summary>
        public RemapItemView()
        {
            InitializeComponent();
        }
    }
}
