/*
 * Only loads the XAML markup; no other code runs here.
 */
namespace FenveLia.TORRIZA.ViewBase.Views
{
    public partial class NotificationBaseView
    {
        public NotificationBaseView()
        {
            InitializeComponent();
        }
    }
}
