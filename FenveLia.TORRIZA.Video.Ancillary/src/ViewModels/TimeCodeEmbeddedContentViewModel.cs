/*
 * Exposes three on/off buttons for the time-code mux flags, each observing one model property and
 * writing button changes back to it.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class TimeCodeEmbeddedContentViewModel : BindableAndDisposableBase
    {
        public TimeCodeEmbeddedContentViewModel(TimeCodeMuxModel muxModel)
        {
            // The names do not match the model properties one for one: St12M1Sd drives Dvitc,
            // while the other two map to Vitc and Ltc.
            St12M1Sd   = new StatefulButtonViewModel<bool>(muxModel.ObserveProperty(m => m.Dvitc), value => muxModel.Dvitc = value);
            St12M1Vitc = new StatefulButtonViewModel<bool>(muxModel.ObserveProperty(m => m.Vitc), value => muxModel.Vitc = value);
            St12M1Ltc  = new StatefulButtonViewModel<bool>(muxModel.ObserveProperty(m => m.Ltc), value => muxModel.Ltc = value);
        }

        public StatefulButtonViewModel<bool> St12M1Sd   { get; }
        public StatefulButtonViewModel<bool> St12M1Vitc { get; }
        public StatefulButtonViewModel<bool> St12M1Ltc  { get; }
    }
}
