/*
 * Builds the process amplifier controls. ProcessAmpContentViewModel exposes a button bound to the
 * amplifier's processing order, and ProcessAmpOrderContentViewModel exposes five level sliders and
 * a keep-white toggle for one parameter set. Each control observes its model property, with the
 * current value pushed at subscription so the control starts in step with the model. Each writes
 * user changes back through a callback that sets that property.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    /// <summary>
    /// ProcessAmp ContentViewModel
    /// </summary>
    public class ProcessAmpContentViewModel: BindableAndDisposableBase
    {
        /// <summary>
        /// ProcessAmpOrder
        /// </summary>
        public StatefulButtonViewModel<ProcessAmpOrders> AmpOrder { get; }

        public ProcessAmpContentViewModel(ProcessAmpSettingModel model) : base()
        {
            // The button shows the current ProcessAmpOrder and assigns whatever value the user
            // picks straight back to the model.
            AmpOrder = new StatefulButtonViewModel<ProcessAmpOrders>(
                model.ObserveProperty(m => m.ProcessAmpOrder, true),
                value => model.ProcessAmpOrder = value);
        }
    }

    /// <summary>
    /// ProcessAmpOrder ContentViewModel
    /// </summary>
    public class ProcessAmpOrderContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// Video
        /// </summary>
        public VideoSliderViewModel Video { get; }

        /// <summary>
        /// Y
        /// </summary>
        public VideoSliderViewModel Y { get; }

        /// <summary>
        /// Chroma
        /// </summary>
        public VideoSliderViewModel Chroma { get; }

        /// <summary>
        /// Setup
        /// </summary>
        public VideoSliderViewModel Setup { get; }

        /// <summary>
        /// Hue
        /// </summary>
        public VideoSliderViewModel Hue { get; }

        /// <summary>
        /// Keep White
        /// </summary>
        public StatefulButtonViewModel<bool> KeepWhite { get; }

        public ProcessAmpOrderContentViewModel(ProcessAmpParamSettingModel model) : base()
        {
            // Every slider is built the same way. It gets a Coef of 0.1, the model property to
            // display, the model's matching reset member, and a callback that stores the new value
            // on the model.
            this.Video = new VideoSliderViewModel(
                new VideoSliderViewModelConfig
                {
                    Coef = 0.1,
                    Property = model.ObserveProperty(m => m.VideoLevel, true),
                    Reset = model.VideoLevelReset,
                    Callback = value => model.VideoLevel = value
                });
            this.Y = new VideoSliderViewModel(
                new VideoSliderViewModelConfig
                {
                    Coef = 0.1,
                    Property = model.ObserveProperty(m => m.YLevel, true),
                    Reset = model.YLevelReset,
                    Callback = value => model.YLevel = value
                });
            this.Chroma = new VideoSliderViewModel(
                new VideoSliderViewModelConfig
                {
                    Coef = 0.1,
                    Property = model.ObserveProperty(m => m.ChromaLevel, true),
                    Reset = model.ChromaLevelReset,
                    Callback = value => model.ChromaLevel = value
                });
            // The Setup slider reads and writes the model's BlackLevel, and resets through
            // BlackLevelReset.
            this.Setup = new VideoSliderViewModel(
                 new VideoSliderViewModelConfig
                 {
                     Coef = 0.1,
                     Property = model.ObserveProperty(m => m.BlackLevel, true),
                     Reset = model.BlackLevelReset,
                     Callback = value => model.BlackLevel = value
                 });
            // Hue follows the same pattern with the model's Hue property and HueReset.
            this.Hue = new VideoSliderViewModel(
                 new VideoSliderViewModelConfig
                 {
                     Coef = 0.1,
                     Property = model.ObserveProperty(m => m.Hue, true),
                     Reset = model.HueReset,
                     Callback = value => model.Hue = value
                 });
            // The callback ignores the value passed in and toggles the model's KeepWhite. Each
            // press therefore flips it relative to the model's current state, not to the value
            // handed to the callback.
            this.KeepWhite = new StatefulButtonViewModel<bool>(
                model.ObserveProperty(m => m.KeepWhite, true),
                i => model.KeepWhite = !model.KeepWhite
            );
        }
    }
}
