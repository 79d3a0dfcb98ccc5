/*
 * Builds the master gain slider and mute button for one gain group. Each control reads its value
 * from the model through ObserveProperty and writes user changes straight back to the model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using FenveLia.TORRIZA.Core.UserControl.Audio;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class MasterSlaveGroupGainContentViewModel : BindableAndDisposableBase
    {
        public MasterSlaveGroupGainContentViewModel(GainGroupModel model)
        {
            Master = new GainSliderViewModel(new GainSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.ObserveProperty(m => m.Master),
                Callback = (value) => model.Master = value,
                Reset = model.MasterReset
            });

            // The button follows model.Mute, and its action assigns the new value back to
            // model.Mute.
            Mute = new StatefulButtonViewModel<bool>(model.ObserveProperty(m => m.Mute), (value) => model.Mute = value);
        }

        public GainSliderViewModel Master { get; }

        public StatefulButtonViewModel<bool> Mute { get; }
    }
}
