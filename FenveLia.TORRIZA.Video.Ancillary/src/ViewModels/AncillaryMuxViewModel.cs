/*
 * Backs the ancillary mux page for one processor line. Navigation writes the line into Index, and
 * each new value rebuilds both exposed properties. Content becomes a content view model wired to
 * that line's ancillary settings, processor status and video source, plus the whole setting model.
 * SelectView becomes a popup controller that opens the line select view with the same line as its
 * id.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status;
using FenveLia.TORRIZA.ViewBase.Models;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class AncillaryMuxViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// ReactivePropertySlim raises only on change and replays its value on subscribe, so the
        /// pipelines below also run once for the default line when the constructor subscribes, and
        /// navigating again to the same line rebuilds nothing.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();



        public AncillaryMuxViewModel()
        {
            // Each line change builds a fresh content view model, and DisposePreviousValue
            // disposes the one it replaces when the new one arrives.
            Content = Index
                .Select(x =>
                {
                    return
                        new AncillaryMuxContentViewModel(SettingModel.Individuals[x].Ancillary,
                            StatusModel.Individuals[x].ProcessorStatus,
                            SettingModel.Individuals[x].Video.ProcessorSource,
                            SettingModel);
                })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
                
            SelectView = Index
                .Select(x =>
                {
                    // The popup receives the line under the id key, the same key OnNavigatedTo
                    // reads.
                    var notification =
                        new NotificationContent
                        {
                            ModuleName = "AncillaryModule",
                            Title = "Line Select",
                            ViewName = "LineSelectView",
                            NavigationParameters = new NavigationParameters {{"id", Index.Value}},
                        };
                    return new PopupWindowController(notification);
                })
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }



        public IReadOnlyReactiveProperty<PopupWindowController> SelectView { get; }
        public IReadOnlyReactiveProperty<AncillaryMuxContentViewModel> Content { get; }

        
        
        
    
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Unboxing throws if the id parameter is missing or is not a ProcessorLines, so every
            // navigation to this view must pass one.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }
    
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the requested line equals the current one, and
            // a different line gets a new view model.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }
    
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
