/*
 * Builds the first detail page for one processor line. Detail1ViewModel holds the line chosen by
 * navigation and builds a new Detail1ContentViewModel from that line's converter settings whenever
 * the line changes. The content groups the anti-alias, enhancer and HD/SD detail controls, all of
 * which read and write the same settings object.
 */
using System;
using System.Reactive.Linq;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class Detail1ContentViewModel : BindableAndDisposableBase
    {
        public AntiAliasBlockViewModel AntiAlias { get; }

        public EnhancerBlockViewModel Enhancer { get; }

        public StatefulButtonViewModel<bool> HdSdDetails { get; }

        public Detail1ContentViewModel(IndividualConverterSettingModel settings)
        {
            AntiAlias = new AntiAliasBlockViewModel(settings);
            Enhancer = new EnhancerBlockViewModel(settings);
            // The button shows the model's HdSdDetail value and writes user changes straight back
            // to it.
            HdSdDetails = new StatefulButtonViewModel<bool>(settings.ObserveProperty(m => m.HdSdDetail),
                value => { settings.HdSdDetail = value; });
        }
    }

    public class Detail1ViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public IReadOnlyReactiveProperty<Detail1ContentViewModel> Content { get; }

        public Detail1ViewModel()
        {
            // DisposePreviousValue disposes the old content, and with it its subscriptions,
            // whenever a new line produces a replacement.
            Content = Index.Select(x => new Detail1ContentViewModel(this.SettingModel.Individuals[x].Video.Converter))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The id parameter must hold a boxed ProcessorLines; any other type makes the cast
            // throw.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the request names the line it already shows.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
