/*
 * WPF user control; the constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.LtcOutput.Views
{
    public partial class LtcOutputSourceView : UserControl
    {
        public LtcOutputSourceView()
        {
            InitializeComponent();
        }
    }
}
