/*
 * Derives enabled flags for two AES terminal controls and a master control over them. Each
 * terminal flag is true while that terminal is an input or while optUblc is true. The master flag
 * is true when either terminal flag is true. Only models[0] and models[1] are read, so the list
 * needs at least two entries.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class EnableControlViewModel : BindableAndDisposableBase
    {
        public EnableControlViewModel(IReadOnlyList<AesTerminalModel> models, IObservable<bool> optUblc)
        {
            // For example, an output terminal with optUblc false gives false, and the same
            // terminal with optUblc true gives true. CombineLatest emits nothing until optUblc has
            // produced a value, so the property reads false until then.
            EnableControl1 = models[0].ObserveProperty(m => m.TerminalIO)
                .Select(val => val == AesTerminalIO.Input)
                .CombineLatest(optUblc, (val, opt) => opt | val)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            EnableControl2 = models[1].ObserveProperty(m => m.TerminalIO)
                .Select(val => val == AesTerminalIO.Input)
                .CombineLatest(optUblc, (val, opt) => opt | val)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // This recomputes whenever either terminal flag or optUblc changes.
            EnableControlMaster = EnableControl1
                                  .CombineLatest(EnableControl2, (e1, e2) => e1 | e2)
                                  .CombineLatest(optUblc, (val, opt) => opt | val)
                                  .ToReadOnlyReactivePropertySlim()
                                  .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<bool> EnableControl1 { get; }
        
        public IReadOnlyReactiveProperty<bool> EnableControl2 { get; }
        
        public IReadOnlyReactiveProperty<bool> EnableControlMaster { get; }
    }
}
