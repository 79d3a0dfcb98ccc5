using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.Remap.Views
{
    public partial class RemapView : UserControl
    {
        /// <summary>
        /// Code-behind whose constructor only calls InitializeComponent for its XAML.
        /// </summary>
        public RemapView()
        {
            InitializeComponent();
        }
    }
}
