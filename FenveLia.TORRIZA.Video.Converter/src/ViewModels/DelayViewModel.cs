/*
 * Shows the delay content for one processor line. The line comes from the "id" navigation
 * parameter. Each new line builds a content view model from that line's converter settings, the
 * common unit settings and the line's processor status.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class DelayViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public DelayViewModel()
        {
            // DisposePreviousValue disposes the content built for the previous line when a new
            // line arrives.
            Content = Index
                .Select(x => new DelayContentViewModel(SettingModel.Individuals[x].Video.Converter, SettingModel.Common.Unit, StatusModel.Individuals[x].ProcessorStatus))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<DelayContentViewModel> Content { get; }

        #region Prism.Regions.INavigationAware methods

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameter must be a boxed ProcessorLines. Setting it triggers the rebuild of
            // Content.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
