/*
 * Code-behind for the debugger view; its constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenveLia.TORRIZA.Debugger.Views
{
    /// <summary>
    /// DebuggerView.xaml の相互作用ロジック
    /// </summary>
    public partial class DebuggerView : UserControl
    {
        public DebuggerView()
        {
            InitializeComponent();
        }
    }
}
