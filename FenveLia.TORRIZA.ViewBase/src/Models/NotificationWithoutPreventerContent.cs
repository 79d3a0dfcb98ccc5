/*
 * Holds the view name, navigation parameters, module name and title for a popup whose view model
 * navigates straight to ViewName.
 */
using Prism.Regions;

namespace FenveLia.TORRIZA.ViewBase.Models
{
    public class NotificationWithoutPreventerContent
    {
        public string ViewName { get; set; }
        private NavigationParameters _navigationParameters;
        public NavigationParameters NavigationParameters
        {
            // Created on first read and stored.
            get { return _navigationParameters ?? (_navigationParameters = new NavigationParameters()); }
            set { _navigationParameters = value; }
        }
        public string ModuleName { get; set; }
        public string Title { get; set; }
    }
}
