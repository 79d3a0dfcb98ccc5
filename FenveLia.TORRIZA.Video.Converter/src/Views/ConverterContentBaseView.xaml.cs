using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Converter pop-up for one line: the block diagram above the page of the chosen block.
    /// </summary>
    public partial class ConverterContentBaseView : UserControl
    {
        public ConverterContentBaseView()
        {
            InitializeComponent();
        }
    }
}
