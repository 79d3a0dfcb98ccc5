/*
 * Edits the horizontal mux settings of one processor line. HorizontalMuxViewModel takes the line
 * from navigation and builds a HorizontalMuxContentViewModel over that line's HorizontalMux model,
 * replacing it when the line changes. The content view model turns each model property into a
 * button view model. Each button is fed by ObserveProperty and writes back through a setter, and
 * the content view model also derives two flags from the model for the view.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using Reactive.Bindings;
using FenveLia.TORRIZA.Enums.Ancillary;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class HorizontalMuxContentViewModel : BindableAndDisposableBase
    {
        public HorizontalMuxContentViewModel(HorizontalMuxModel model)
        {
            // Each button gets an observable of the model value as its state and a lambda that
            // assigns the model, so a change made anywhere in the model reaches the button, and a
            // press reaches the model.
            Mode = new StatefulButtonViewModel<HorizontalMuxMode>(model.ObserveProperty(m => m.Mode), value => model.Mode = value);
            PayloadId = new StatefulButtonViewModel<PayloadId>(model.ObserveProperty(m => m.PayloadId), value => model.PayloadId = value);
            
            // The enum is fully qualified because, inside this class, PayloadId names the property
            // rather than the type; the flag is true only while the payload id is Overwrite.
            IsOverwrite = model.ObserveProperty(m => m.PayloadId)
                .Select(val => val == FenveLia.TORRIZA.Enums.Ancillary.PayloadId.Overwrite)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // True only while CsDrEmbedded is Manual. ObserveProperty pushes the current value
            // first, so the flag is correct from construction.
            IsManualEmbedded = model.ObserveProperty(m => m.CsDrEmbedded)
                .Select(val => val == VpidEmbeddedMode.Manual)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            CsDrEmbedded = new StatefulButtonViewModel<VpidEmbeddedMode>(model.ObserveProperty(m => m.CsDrEmbedded), val => model.CsDrEmbedded = val);
            ColorSpace = new StatefulButtonViewModel<Colorimetry>(model.ObserveProperty(m => m.ColorSpace), val => model.ColorSpace = val);
            DynamicRange = new StatefulButtonViewModel<TransferCharacteristics>(model.ObserveProperty(m => m.DynamicRange), val => model.DynamicRange = val);
            
            // Pairs the model's VpidLinkageForSmpte flag with a two-state button, using the same
            // observe-and-assign pattern as the others.
            LinkageSmpte = new StatefulButtonViewModel<bool>(model.ObserveProperty(m => m.VpidLinkageForSmpte), val => model.VpidLinkageForSmpte = val);
        }
        
        public StatefulButtonViewModel<HorizontalMuxMode> Mode { get; }
        public StatefulButtonViewModel<PayloadId> PayloadId { get; }
        public StatefulButtonViewModel<VpidEmbeddedMode> CsDrEmbedded { get; }
        public StatefulButtonViewModel<Colorimetry> ColorSpace { get; }
        public StatefulButtonViewModel<TransferCharacteristics> DynamicRange { get; }
        
        public StatefulButtonViewModel<bool>LinkageSmpte { get; }
        
        public IReadOnlyReactiveProperty<bool> IsManualEmbedded { get; }
        public IReadOnlyReactiveProperty<bool> IsOverwrite { get; }
    }
    
    public class HorizontalMuxViewModel : ViewModelBase , INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();
        
        public HorizontalMuxViewModel()
        {
            // This builds one content view model per line, and DisposePreviousValue disposes the
            // old one when the line changes. Setting the same line again produces nothing new,
            // because Index raises only on change.
            Content = Index
                .Select(x => { return new HorizontalMuxContentViewModel(SettingModel.Individuals[x].Ancillary.HorizontalMux); })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
        
        public IReadOnlyReactiveProperty<HorizontalMuxContentViewModel> Content { get; }
        
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The id parameter must be a boxed ProcessorLines, or the unbox throws before Index
            // changes.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }
    
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for the same line.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }
    
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
