/*
 * Mirrors the notification popup view model for NotificationWithoutPreventerContent, setting
 * ViewName and navigating BaseRegion to that content's view.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Interactivity.InteractionRequest;
using System;
using static FenveLia.TORRIZA.ViewBase.Constants.ShellRegionNames;

namespace FenveLia.TORRIZA.ViewBase.ViewModels
{
    public class NotificationWithoutPreventBaseViewModel : PopupViewModelBase, IInteractionRequestAware
    {
        protected override void Initialize(object p)
        {
            // This reads NotificationWithoutPreventerContent and navigates to its view.
            var content = Notification.Content as NotificationWithoutPreventerContent;
            // Content of any other type, including NotificationContent, leaves ViewName and the
            // region untouched; Notification must be set before Initialize runs.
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
