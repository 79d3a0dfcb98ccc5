/*
 * Prism navigation target that hosts the embedded output delay content for the category named in
 * the navigation parameters. Each time the category changes, a content view model is built for
 * Embedded1 or Embedded2 and the previous one is disposed. Any other category yields null. Prism
 * reuses this instance only for a request with the same category.
 */
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{
    public class EmbeddedOutputDelayViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Null until the first navigation sets it, so Content starts as null.
        /// </summary>
        private IReactiveProperty<AudioCategory?> Category { get; } =
            new ReactivePropertySlim<AudioCategory?>();

        public IReadOnlyReactiveProperty<EmbeddedOutputDelayContentViewModel> Content { get; }

        public EmbeddedOutputDelayViewModel()
        {
            // A new content view model is created for each category value, and the one it replaces
            // is disposed.
            this.Content = this.Category.Select(val =>
            {
                // The models are read on each category change, not once at construction.
                var delayModel = this.SettingModel.Common.Audio.OutputDelay;
                var statusModel = this.StatusModel.Common.AudioStatus.Delay;
                if (val.HasValue)
                {
                    // Embedded1 pairs with FS1 status and Embedded2 with FS2;
                    // only the warning message reads this individual status.
                    if (val.Value == AudioCategory.Embedded1)
                    {
                        return new EmbeddedOutputDelayContentViewModel(
                            delayModel,
                            this.StatusModel.Individuals[ProcessorLines.FS1],
                            statusModel,
                            AudioCategory.Embedded1);
                    }
                    else if (val.Value == AudioCategory.Embedded2)
                    {
                        return new EmbeddedOutputDelayContentViewModel(
                            delayModel,
                            this.StatusModel.Individuals[ProcessorLines.FS2],
                            statusModel,
                            AudioCategory.Embedded2);
                    }
                }

                // Reached for a null category or one that is neither embedded output; the view
                // then has no content.
                return null;
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(this.Disposable);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The category parameter must be an AudioCategory; a missing value or another type
            // makes the cast throw. Setting an unchanged value does not rebuild the content,
            // because the property raises only on change.
            this.Category.Value = (AudioCategory)navigationContext.Parameters["category"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this view for the same category; a different
            // category gets a new instance.
            var category = (AudioCategory)navigationContext.Parameters["category"];
            return this.Category.Value == category;
        }

        /// <summary>
        /// Nothing is released here; content is disposed only when replaced or when Disposable is
        /// disposed.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
