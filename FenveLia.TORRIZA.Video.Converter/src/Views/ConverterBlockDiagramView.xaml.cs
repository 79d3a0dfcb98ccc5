using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Block diagram of one line's converter; each block opens its page.
    /// </summary>
    public partial class ConverterBlockDiagramView : UserControl
    {
        public ConverterBlockDiagramView()
        {
            InitializeComponent();
        }
    }
}
