/*
 * Builds the slider view models for the differential colour-correction setting and swaps them when
 * navigation selects another processor line. DifferentialContentViewModel observes Offset and the
 * R, G and B levels of the white and black level models. Each channel level goes to a
 * VideoSliderViewModel, with that model's Offset as the shared master value, and the slider's
 * callback writes the level back. DifferentialViewModel keeps the selected line in Index, and each
 * new line value builds a fresh content view model while the previous one is disposed.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.UserControl.Video;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class DifferentialContentViewModel : BindableAndDisposableBase
    {
        public DifferentialContentViewModel(ColorCorrectorCommonSettingModel model)
        {
            var wModel = model.WhiteLevel;

            // Each observed property is added to Disposable, so its subscription to the setting
            // model ends when this content view model is disposed.
            var wMasterOffset = wModel.ObserveProperty(m => m.Offset).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var rOffset = wModel.ObserveProperty(m => m.RLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var gOffset = wModel.ObserveProperty(m => m.GLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var boffset = wModel.ObserveProperty(m => m.BLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // All three white sliders share wMasterOffset as master and the same 0.1 coefficient.
            // A callback write to RLevel comes back through rOffset, so the slider shows what the
            // model holds.
            this.WhiteRed = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Property = rOffset,
                MasterProperty = wMasterOffset,
                Coef = 0.1,
                Reset = wModel.RLevelReset,
                Callback = level => wModel.RLevel = level, 
            });
            this.WhiteGreen = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Property = gOffset,
                MasterProperty = wMasterOffset,
                Coef = 0.1,
                Reset = wModel.GLevelReset,
                Callback = level => wModel.GLevel = level, 
            });
            this.WhiteBlue = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Property = boffset,
                MasterProperty = wMasterOffset,
                Coef = 0.1,
                Reset = wModel.BLevelReset,
                Callback = level => wModel.BLevel = level, 
            });

            // The black level sliders repeat the white block against BlackLevel, with
            // bMasterOffset as their shared master.
            var bModel = model.BlackLevel;

            var bMasterOffset = bModel.ObserveProperty(settingModel => settingModel.Offset).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var brOffset = bModel.ObserveProperty(settingModel => settingModel.RLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var bgOffset = bModel.ObserveProperty(settingModel => settingModel.GLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var bboffset = bModel.ObserveProperty(settingModel => settingModel.BLevel).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            this.BlackRed = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Property = brOffset,
                MasterProperty = bMasterOffset,
                Coef = 0.1,
                Reset = bModel.RLevelReset,
                Callback = level => bModel.RLevel = level, 
            });
            this.BlackGreen = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Property = bgOffset,
                MasterProperty = bMasterOffset,
                Coef = 0.1,
                Reset = bModel.GLevelReset,
                Callback = level => bModel.GLevel = level, 
            });
            this.BlackBlue = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Property = bboffset,
                MasterProperty = bMasterOffset,
                Coef = 0.1,
                Reset = bModel.BLevelReset,
                Callback = level => bModel.BLevel = level, 
            });
        }
        
        public VideoSliderViewModel WhiteRed { get; }
        public VideoSliderViewModel WhiteGreen { get; }
        public VideoSliderViewModel WhiteBlue { get; }
        public VideoSliderViewModel BlackRed { get; }
        public VideoSliderViewModel BlackGreen { get; }
        public VideoSliderViewModel BlackBlue { get; }
    }

    public class DifferentialViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Private so that navigation is the only writer, and it starts at the default
        /// ProcessorLines value.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } =
            new ReactivePropertySlim<ProcessorLines>();

        public DifferentialViewModel()
        {
            // ReactivePropertySlim sends its current value on subscribe, so a content view model
            // is built at once for the default line. Setting the same line again sends nothing, so
            // nothing is rebuilt. DisposePreviousValue disposes the old content view model when a
            // new one arrives.
            this.Content = this.Index
                .Select(x => new DifferentialContentViewModel(
                    SettingModel.Individuals[x].Video.ColorProcessor.ColorCorrector.ColorCorrector[ColorCorrectionMode.Differential]))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<DifferentialContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The "id" parameter must hold a ProcessorLines value, or the cast throws.
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returns true only for the line already shown, so Prism reuses this instance for that
            // line and otherwise looks for another view.
            return this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        /// <summary>
        /// Leaving the view changes nothing, and Content keeps its view model until Index changes
        /// or this view model is disposed.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
