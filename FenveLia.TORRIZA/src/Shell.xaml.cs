using System.Windows;
using FenveLia.TORRIZA.Core.Models;

namespace FenveLia.TORRIZA
{
    public partial class Shell : Window
    {
        public Shell()
        {
            InitializeComponent();
            // The debugger shows only when the program is started with -d.
            DebugExpander.Visibility = StartUpArguments.Instance.DebugMode ? Visibility.Visible : Visibility.Collapsed;
            // FACoreModel starts with the dummy shown; it covers the shell until its content is drawn.
            ContentRendered += (sender, e) => FACoreModel.Instance.ShowDummy = Visibility.Collapsed;
        }
    }
}
