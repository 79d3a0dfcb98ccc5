using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Resize page: aspect, size, position and crop.
    /// </summary>
    public partial class ResizeView : UserControl
    {
        public ResizeView()
        {
            InitializeComponent();
        }
    }
}
