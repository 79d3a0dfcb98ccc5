using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Converter.Views
{
    /// <summary>
    /// Detail 1 page: anti-alias and enhancer.
    /// </summary>
    public partial class Detail1View : UserControl
    {
        public Detail1View()
        {
            InitializeComponent();
        }
    }
}
