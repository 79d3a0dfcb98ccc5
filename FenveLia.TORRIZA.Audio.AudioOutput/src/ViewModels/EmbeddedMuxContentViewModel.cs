/*
 * Builds the view model for one line's vertical mux settings, including its ARIB B39 options.
 * State buttons show model values and write the user's choices straight back to the
 * VerticalMuxModel or its Arib sub-model. Read-only flags derived from the same observed
 * properties decide which controls are usable: Mode gates the B39 controls, and the B39 embedding
 * and audio-mode-enable values further gate the pass-mode and audio-mode controls. The derived
 * flags are added to Disposable, so their subscriptions end when this view model is disposed.
 */
using System;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output;
using ReactiveProperty = Reactive.Bindings.ReactiveProperty;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    public class EmbeddedMuxContentViewModel : BindableAndDisposableBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EmbeddedMuxContentViewModel(VerticalMuxModel model)
        {
            // Read once at construction, so every B39 binding below observes and writes this one
            // Arib object.
            var arib = model.Arib;

            // Observing Mode with the current value pushed first shows the button's state at once,
            // and a click writes model.Mode. The same Mode property also feeds CanCtonrolB39
            // below.
            VAncMode = new StatefulButtonViewModel<VerticalMuxMode>(
                model.ObserveProperty(m => m.Mode, true),
                value => model.Mode = value
                );

            // B39 controls are enabled only while the mux mode is ReWrite; before the first value
            // arrives they start disabled.
            CanCtonrolB39 = model.ObserveProperty(m => m.Mode, true)
                .Select(val => val == VerticalMuxMode.ReWrite)
                .ToReadOnlyReactivePropertySlim(false, mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);

            // The value shown here is one of the two inputs of CanCtonrolAribB39PassMode. For
            // example, Mode is ReWrite and this is Mode1, so pass mode is editable; if this is any
            // other value, pass mode is disabled.
            B39Embedded = new StatefulButtonViewModel<AribB39Embedded>(
                arib.ObserveProperty(m => m.AribB39Embedded, true),
                value => arib.AribB39Embedded = value
                );
            // Pass mode is editable only when B39 is controllable and B39 embedding is
            // Mode1 (Through), so both conditions must hold at once.
            CanCtonrolAribB39PassMode = CanCtonrolB39.CombineLatest(arib.ObserveProperty(m => m.AribB39Embedded, true), (vanc, b39) => vanc && (b39 == AribB39Embedded.Mode1))
                .ToReadOnlyReactivePropertySlim(false, mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);

            // Its value alone decides CanControlAribB39Mode, which gates the audio mode combo box
            // below.
            AribB39ModeEnable = new StatefulButtonViewModel<AribB39AudioModeEnabled>(
                arib.ObserveProperty(m => m.AribB39AudioModeEnable, true),
                val => arib.AribB39AudioModeEnable = val
                );
            // The audio mode combo box is enabled only when the mode enable is Overwrite.
            CanControlAribB39Mode = arib.ObserveProperty(m => m.AribB39AudioModeEnable, true)
                .Select(val => val == AribB39AudioModeEnabled.Overwrite)
                .ToReadOnlyReactivePropertySlim(false, mode: ReactivePropertyMode.Default)
                .AddTo(Disposable);
            // One item is listed for every AribB39AudioMode value, with its alias as the display
            // text. The source is synchronized both ways, so a selection writes AribB39AudioMode
            // back to arib, and model changes update the combo.
            AribB39AudioModeSelect = new ComboBoxViewModel<AribB39AudioMode>
            (
                collection: EnumHelper.GetCollection<AribB39AudioMode>()
                    .Select((AribB39AudioMode val) => new ComboBoxItemViewModel<AribB39AudioMode>()
                    {
                        Index = val,
                        Display = EnumHelper.GetEnumAlias(val)
                    }),
                source: arib.ToReactivePropertyAsSynchronized(m => m.AribB39AudioMode)
            );
        }
        public StatefulButtonViewModel<AribB39AudioModeEnabled> AribB39ModeEnable { get; }

        public StatefulButtonViewModel<VerticalMuxMode> VAncMode { get; }

        public StatefulButtonViewModel<AribB39Embedded> B39Embedded { get; }

        public IReadOnlyReactiveProperty<bool> CanCtonrolB39 { get; }

        public IReadOnlyReactiveProperty<bool> CanCtonrolAribB39PassMode { get; }

        public IReadOnlyReactiveProperty<bool> CanControlAribB39Mode { get; }

        public ComboBoxViewModel<AribB39AudioMode> AribB39AudioModeSelect { get; }
    }
}
