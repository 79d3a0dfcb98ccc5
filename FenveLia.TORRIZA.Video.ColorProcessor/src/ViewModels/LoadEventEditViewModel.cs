/*
 * Implements a Prism interaction-request dialog for editing an event-load button's caption and
 * load number list. Setting Notification copies the request's Name and LoadNumber into the
 * editable properties. OK writes the edits back with Apply true, Cancel sets Apply false, and both
 * end by calling FinishInteraction.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

using Prism.Interactivity.InteractionRequest;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using System;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    /// <summary>
    /// Carries the request and result of the edit dialog: the caller fills the fields, and the
    /// dialog writes back Name, LoadNumber and Apply.
    /// </summary>
    public class LoadEventEditConfimation : Notification
    {
        public ProcessorLines Index { get; set; }
        public int Number { get; set; }
        public string Name { get; set; }
        public string LoadNumber { get; set; }
        public bool Apply { get; set; }
    }

    public class LoadEventEditViewModel : IInteractionRequestAware
    {
        private INotification _notification;

        public IReactiveProperty<string> ButtonName { get; } = new ReactivePropertySlim<string>();
        public IReactiveProperty<string> LoadNumber { get; } = new ReactivePropertySlim<string>();
        public ReactiveCommand CancelCommand { get; } = new ReactiveCommand();

        public LoadEventEditViewModel()
        {
            // OK is enabled only while LoadNumber passes ValidateLoadNumber, and initialValue sets
            // its state before the first validation result arrives.
            this.OkCommand = LoadNumber.Select(ValidateLoadNumber).ToReactiveCommand(initialValue: true);
            this.OkCommand.Subscribe(_ =>
                                        {
                                            // Both command handlers assume Notification held a
                                            // LoadEventEditConfimation, since NotifiObject is only
                                            // set by that cast.
                                            this.NotifiObject.Apply = true;
                                            this.NotifiObject.Name = this.ButtonName.Value;
                                            this.NotifiObject.LoadNumber = this.LoadNumber.Value;
                                            this.FinishInteraction();
                                        });
            this.CancelCommand.Subscribe(_ =>
                                        {
                                            this.NotifiObject.Apply = false;
                                            this.FinishInteraction();
                                        });
        }

        private LoadEventEditConfimation NotifiObject { get; set; }
        public ReactiveCommand OkCommand { get; }

        public INotification Notification { get => _notification; set { _notification = value; this.Initialize(value); } }

        public Action FinishInteraction { get; set; }

        private void Initialize(INotification notification)
        {
            this.NotifiObject = notification as LoadEventEditConfimation;
            if (this.NotifiObject != null)
            {
                this.LoadNumber.Value = this.NotifiObject.LoadNumber;
                this.ButtonName.Value = this.NotifiObject.Name;
            }
        }

        /// <summary>
        /// Spaces are removed and the text is split on commas, and each part must parse as an
        /// integer from 1 to 100. For example "1, 5,100" passes and "0,3" fails, while "" and
        /// "1,,2" fail because an empty part does not parse.
        /// </summary>
        private bool ValidateLoadNumber(string text)
        {
            if (text == null) return false;

            var strs = text.Replace(" ", "").Split(',');

            if (strs.Length == 0) return false;

            return !strs.Any(item =>
            {
                if (!int.TryParse(item, out int result)) return true;
                return result < 1 || result > 100;
            });
        }
    }
}
