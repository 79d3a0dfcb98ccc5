/*
 * Drives the event-load panel for one processor line. Navigation sets Index, and each new line
 * rebuilds both the content view model from that line's event-load settings and a popup controller
 * that carries the same line. Two commands flip flags on the shared local core model, and
 * DirectMode mirrors one of those flags inverted.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;
using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Core.Constants;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using ReactiveState = Reactive.Bindings.ReactivePropertySlim<FenveLia.TORRIZA.Core.Constants.ProcessorLines>;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class LoadEventViewModel : ViewModelBase,
        IRegionManagerAware,
        INavigationAware
    {
        /// <summary>
        /// Starts at FS1. As a ReactivePropertySlim it pushes its current value to new subscribers
        /// and skips repeated values, so Content and EditView are built once at construction and
        /// rebuilt only when a different line arrives.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactiveState(ProcessorLines.FS1);

        public LoadEventViewModel()
        {
            // DisposePreviousValue disposes the old content view model whenever a new line
            // replaces it.
            Content = Index
                .Select(item => new LoadEventContentViewModel(
                    props: SettingModel.Individuals[item].Video.EventLoad.Loads,
                    eventModel: SettingModel.Event)).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Index.Value read inside the lambda already equals x, because the property stores the
            // new value before notifying.
            EditView = Index.Select(x => new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "ColorProcessorModule",
                    Title = "Preset Assign Edit",
                    ViewName = "NewLoadEventEditView",
                    NavigationParameters = new NavigationParameters { { "id", Index.Value } },
                })).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            ShowDetailCommand = new ReactiveCommand().WithSubscribe(() => CoreModel.Local.PresetPanel = false);
            // DirectMode observes this same flag, so each execution also flips DirectMode.
            DirectRecallCommand = new ReactiveCommand().WithSubscribe(() => CoreModel.Local.ConfirmPresetPanel = !CoreModel.Local.ConfirmPresetPanel);
            DirectMode = CoreModel.Local.ObserveProperty(model => model.ConfirmPresetPanel).Select(val => !val).ToReadOnlyReactivePropertySlim();
        }

        public IRegionManager RegionManager { get; set; }

        public ReactiveCommand ShowDetailCommand { get; }

        public ReactiveCommand DirectRecallCommand { get; }

        public IReadOnlyReactiveProperty<LoadEventContentViewModel> Content { get; }

        public IReadOnlyReactiveProperty<PopupWindowController> EditView { get; }

        public IReadOnlyReactiveProperty<bool> DirectMode { get; }

        /// <summary>
        /// The id parameter is unboxed to ProcessorLines, so it must be supplied as that enum type.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) => Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

        /// <summary>
        /// Returning true reuses this instance for a request naming the line it already shows; any
        /// other line makes Prism use another instance.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext){}
    }
}
