/*
 * Shows the embedded time code settings for one processor line: navigation supplies the line, and
 * a new content view model is built from that line's horizontal multiplex time code setting.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class TimeCodeEmbeddedViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Starts at the default line; ReactivePropertySlim raises only on change, so navigating
        /// again with the same id builds nothing new.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public IReadOnlyReactiveProperty<TimeCodeEmbeddedContentViewModel> Content { get; }


        public TimeCodeEmbeddedViewModel()
        {
            {
                var model = SettingModel.Individuals;
                // The previous content view model is disposed when a new line arrives, and the
                // subscription is tied to the view model's Disposable.
                Content =
                    Index
                        .Select(x =>
                            new TimeCodeEmbeddedContentViewModel(
                                model[x].Ancillary.HorizontalMux.TimeCode)
                        )
                        .DisposePreviousValue()
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable);
            }
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return
                Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
