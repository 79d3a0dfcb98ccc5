/*
 * Constructor-only code-behind that builds the view from its XAML.
 */
namespace FenveLia.TORRIZA.ViewBase.Views
{
    public partial class NotificationWithoutPreventBaseView
    {
        public NotificationWithoutPreventBaseView()
        {
            InitializeComponent();
        }
    }
}
