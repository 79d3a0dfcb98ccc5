/*
 * Bare code-behind whose constructor creates the control from its XAML.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Synchronizer.Views
{
    public partial class SynchronizerView : UserControl
    {
        public SynchronizerView()
        {
            InitializeComponent();
        }
    }
}
