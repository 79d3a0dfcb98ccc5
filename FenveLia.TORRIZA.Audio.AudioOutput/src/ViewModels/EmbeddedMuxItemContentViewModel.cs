/*
 * Presents one audio mux group. The model's Group number is observed once into _Group, and a
 * header and two clock-group button labels are derived from it, so all three texts change together
 * when Group changes. Two state buttons show Enabled and ClockGroup and write the user's choices
 * back to the AudioMuxModel.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output;
using ReactiveProperty = Reactive.Bindings.ReactiveProperty;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    public class EmbeddedMuxItemContentViewModel : BindableAndDisposableBase
    {
        public EmbeddedMuxItemContentViewModel(AudioMuxModel model)
        {
            var _Group = model.ObserveProperty(m => m.Group, true)
                .ToReadOnlyReactivePropertySlim(0, mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);

            // Group is zero-based but the header counts from one. For example, group 0 gives
            // "Group 1".
            Header = _Group
                .Select(val => $"Group {val + 1}")
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);

            // The group number is passed to the alias lookup together with Primary, so the label
            // text can differ per group.
            ButtonText1 = _Group
                .Select(val => EnumHelper.GetEnumAlias(MuxClockGroup.Primary, (uint)val))
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);

            // Same as the Primary label, but for Secondary. The two buttons presumably switch
            // ClockGroup between these two values.
            ButtonText2 = _Group
                .Select(val => EnumHelper.GetEnumAlias(MuxClockGroup.Secondary, (uint)val))
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);

            // The current Enabled value is pushed first, and a click writes model.Enabled.
            Enable = new StatefulButtonViewModel<bool>(
                model.ObserveProperty(m => m.Enabled, true),
                value => model.Enabled = value
                );

            ClockGroup = new StatefulButtonViewModel<MuxClockGroup>(
                model.ObserveProperty(m => m.ClockGroup, true),
                value => model.ClockGroup = value
                );
        }

        public StatefulButtonViewModel<bool> Enable { get; }

        public StatefulButtonViewModel<MuxClockGroup> ClockGroup { get; }

        public IReadOnlyReactiveProperty<string> Header { get; }

        public IReadOnlyReactiveProperty<string> ButtonText1 { get; }

        public IReadOnlyReactiveProperty<string> ButtonText2 { get; }
    }
}
