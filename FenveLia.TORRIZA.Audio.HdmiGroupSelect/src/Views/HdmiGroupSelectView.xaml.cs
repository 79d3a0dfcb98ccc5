/*
 * Builds the control from its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Audio.HdmiGroupSelect.Views
{
    public partial class HdmiGroupSelectView : UserControl
    {
        public HdmiGroupSelectView()
        {
            InitializeComponent();
        }
    }
}
