/*
 * Carries what a confirmation popup needs: the view and parameters to navigate to, a title, a
 * post-close Action and the user's Apply answer.
 */
using System;
using Prism.Interactivity.InteractionRequest;
using Prism.Regions;

namespace FenveLia.TORRIZA.ViewBase.Models
{
    public class ConfirmationContent
    {
        public string ViewName { get; set; }
        private NavigationParameters _navigationParameters;
        public NavigationParameters NavigationParameters
        {
            get { return _navigationParameters ?? (_navigationParameters = new NavigationParameters()); }
            set { _navigationParameters = value; }
        }
        public string ModuleName { get; set; }
        public string Title { get; set; }
        public Action<Notification> Action { get; set; }
        /// <summary>
        /// Null until OK sets true or Cancel sets false.
        /// </summary>
        public bool? Apply { get; set; }
    }
}
