/*
 * Shows one process amplifier stage, chosen by a processor line id and an amp order taken from
 * navigation. Index and Order are combined so that OrderContent wraps the matching Amp entry of
 * that line's ProcessAmp settings. ProcessAmpHeader names the order by its enum alias.
 */
using System;
using System.Linq;
using System.Reactive.Linq;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using Prism.Regions;
using Prism.Mvvm;

using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class ProcessAmpViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        private IReactiveProperty<ProcessAmpOrders> Order { get; } = new ReactivePropertySlim<ProcessAmpOrders>();

        public ProcessAmpViewModel()
        {
            // CombineLatest fires at construction with both defaults and again on each change.
            // Navigating to a new id and a new amp therefore emits twice: first the new id with
            // the old order, then both new values, and each earlier content is disposed.
            this.OrderContent = Index.CombineLatest(Order, (index, order) =>
            {
                return new ProcessAmpOrderContentViewModel(base.CoreModel.Parameter.Setting.Individuals[index].Video.ColorProcessor.ProcessAmp.Amp[order]);
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);

            this.ProcessAmpHeader = this.Order.Select(value => "Video Process Amplifier (" + value.GetEnumAlias() + ")")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

        }

        public IReadOnlyReactiveProperty<ProcessAmpOrderContentViewModel> OrderContent { get; }


        public IReadOnlyReactiveProperty<string> ProcessAmpHeader { get; }
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            Order.Value = (ProcessAmpOrders)navigationContext.Parameters["amp"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Reuse requires both the id and the amp order to match.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"] &&
                   Order.Value == (ProcessAmpOrders)navigationContext.Parameters["amp"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
