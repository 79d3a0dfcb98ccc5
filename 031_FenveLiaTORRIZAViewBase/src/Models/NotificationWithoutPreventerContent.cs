using Prism.Regions;

namespace FenveLia.TORRIZA.ViewBase.Models
{
    public class NotificationWithoutPreventerContent
    {
        public string ViewName { get; set; }
        private NavigationParameters _navigationParameters;
        public NavigationParameters NavigationParameters
        {
            // When no parameters were set, each read returns a new empty instance, so entries
            // added to the result are not kept.
            get { return _navigationParameters ?? new NavigationParameters(); }
            set { _navigationParameters = value; }
        }
        public string ModuleName { get; set; }
        public string Title { get; set; }
    }
}
