/*
 * Exposes a list of AES terminal models as one TerminalIO state button per terminal, plus a
 * matching list of flags telling whether each terminal is set to Input. Both lists keep the
 * model's order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class TerminalIOContentViewModel : BindableAndDisposableBase
    {
        public TerminalIOContentViewModel(IReadOnlyList<AesTerminalModel> model)
        {
            // Button i reads terminal i's current TerminalIO first and writes user choices back to
            // the same model.
            Terminal     = Enumerable.Range(0, model.Count)
                                     .Select(i => new StatefulButtonViewModel<AesTerminalIO>(
                                         model[i].ObserveProperty(m => m.TerminalIO, isPushCurrentValueAtFirst: true),
                                         value => model[i].TerminalIO = value))
                                     .ToList();

            // Each flag is added to Disposable, so its subscription ends with this object; an
            // empty model list gives two empty lists.
            InputEnabled = Enumerable.Range(0, model.Count)
                                     .Select(i => model[i].ObserveProperty(m => m.TerminalIO)
                                                          .Select(val => val == AesTerminalIO.Input)
                                                          .ToReadOnlyReactivePropertySlim().AddTo(Disposable))
                                     .ToList<IReadOnlyReactiveProperty<bool>>();
        }

        public List<StatefulButtonViewModel<AesTerminalIO>> Terminal     { get; }
        public List<IReadOnlyReactiveProperty<bool>>        InputEnabled { get; }
    }
}
