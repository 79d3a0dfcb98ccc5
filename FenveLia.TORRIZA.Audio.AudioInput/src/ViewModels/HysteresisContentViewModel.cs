/*
 * Wraps a list of hysteresis setting models as one state button per entry, so a view can show and
 * change each entry's Hysteresis value.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class HysteresisContentViewModel
    {
        public HysteresisContentViewModel(List<HysteresisModel> model)
        {
            // Button i observes model[i].Hysteresis, starting with its current value, and writes
            // picks back to that same entry; an empty list yields no buttons.
            Hysteresis = Enumerable.Range(0, model.Count)
                                   .Select(i => new StatefulButtonViewModel<Hysteresis>(
                                       model[i].ObserveProperty(m => m.Hysteresis, isPushCurrentValueAtFirst: true),
                                       value => model[i].Hysteresis = value))
                                   .ToList();
        }

        public List<StatefulButtonViewModel<Hysteresis>> Hysteresis { get; }
    }
}
