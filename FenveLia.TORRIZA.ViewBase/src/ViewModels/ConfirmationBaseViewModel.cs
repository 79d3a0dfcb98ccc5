/*
 * Backs a confirmation popup: Initialize navigates its region to the content's view, and OK or
 * Cancel records the answer on the ConfirmationContent before closing the popup through
 * FinishInteraction.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Interactivity.InteractionRequest;
using Reactive.Bindings;
using System;
using static FenveLia.TORRIZA.ViewBase.Constants.ShellRegionNames;

namespace FenveLia.TORRIZA.ViewBase.ViewModels
{
    public class ConfirmationBaseViewModel : PopupViewModelBase, IInteractionRequestAware
    {
        public ReactiveCommand OkCommand { get; } = new ReactiveCommand();
        public ReactiveCommand CancelCommand { get; } = new ReactiveCommand();

        public ConfirmationBaseViewModel()
        {
            OkCommand.Subscribe(_ => Finish(true));
            CancelCommand.Subscribe(_ => Finish(false));
        }
        /// <summary>
        /// Notification and FinishInteraction must be set before either command runs; content of
        /// another type is closed without an answer, leaving Apply null.
        /// </summary>
        private void Finish(bool apply)
        {
            var content = Notification.Content as ConfirmationContent;
            if (content != null)
            {
                content.Apply = apply;
            }

            FinishInteraction();
        }

        protected override void Initialize(object p)
        {
            var content = Notification.Content as ConfirmationContent;
            if (content != null)
            {
                RegionManager.RequestNavigate(BaseRegion, content.ViewName, content.NavigationParameters);
            }
        }

        /// <summary>
        /// Set by Prism's popup window action through IInteractionRequestAware.
        /// </summary>
        public INotification Notification { get; set; }
        public Action FinishInteraction { get; set; }
    }
}
