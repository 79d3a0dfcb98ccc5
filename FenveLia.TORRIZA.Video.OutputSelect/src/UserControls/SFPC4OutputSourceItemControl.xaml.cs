/*
 * WPF user control code-behind; the constructor only loads the content declared in XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.OutputSelect.UserControls
{
    public partial class SFPC4OutputSourceItemControl : UserControl
    {
        public SFPC4OutputSourceItemControl()
        {
            InitializeComponent();
        }
    }
}
