using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Format convert page: the converter settings and the converted format.
    /// </summary>
    public partial class FormatConvertView : UserControl
    {
        public FormatConvertView()
        {
            InitializeComponent();
        }
    }
}
