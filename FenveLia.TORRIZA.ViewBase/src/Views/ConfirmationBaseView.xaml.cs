/*
 * Loads the XAML; the base class comes from its root element.
 */
namespace FenveLia.TORRIZA.ViewBase.Views
{
    public partial class ConfirmationBaseView
    {
        public ConfirmationBaseView()
        {
            InitializeComponent();
        }
    }
}
