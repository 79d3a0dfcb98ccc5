/*
 * Only loads the XAML layout; this class adds no code of its own.
 */
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Video.Synchronizer.Views
{
    public partial class SynchronizerBaseView : UserControl
    {
        public SynchronizerBaseView()
        {
            InitializeComponent();
        }
    }
}
