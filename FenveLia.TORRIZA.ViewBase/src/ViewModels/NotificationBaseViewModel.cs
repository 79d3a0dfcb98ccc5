/*
 * Navigates the popup's BaseRegion to the NotificationContent's view when initialized, also
 * exposing the view name through ViewName.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Interactivity.InteractionRequest;
using System;
using static FenveLia.TORRIZA.ViewBase.Constants.ShellRegionNames;

namespace FenveLia.TORRIZA.ViewBase.ViewModels
{
    public class NotificationBaseViewModel : PopupViewModelBase, IInteractionRequestAware
    {
        protected override void Initialize(object p)
        {
            var content = Notification.Content as NotificationContent;
            // Content of any other type leaves ViewName and the region untouched; Notification
            // must already be set.
            if (content != null)
            {
                ViewName.Value = content.ViewName;
                RegionManager.RequestNavigate(BaseRegion, content.ViewName, content.NavigationParameters);
            }
        }

        public INotification Notification { get; set; }
        public Action FinishInteraction { get; set; }
    }
}
