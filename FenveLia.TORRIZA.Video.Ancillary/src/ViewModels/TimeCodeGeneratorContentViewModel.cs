/*
 * Presents a time code generator's settings and live status to the view. It keeps two-way bindings
 * with a TimeCodeGeneratorIndividualModel and read-only bindings with three status models. The
 * model's Source drives most of the rest: it decides whether manual time entry or the loss mode is
 * enabled. Together with the processor's frame-delay and LTC statuses, it also picks the warning
 * text. The unit's slot D option decides whether LtcIn appears in the source list, and the output
 * status's numeric time code is turned into a display string. Properties created with AddTo join
 * the Disposable container, so disposing the view model ends those subscriptions.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels {
    /// <summary>
    /// Bindable view model whose wiring is all done once in the constructor; afterwards only the
    /// source list's contents are replaced, and every other property just follows its model or
    /// status.
    /// </summary>
    public class TimeCodeGeneratorContentViewModel : BindableAndDisposableBase, IDisposable {
        /// <summary>
        /// The model is both read and written; status supplies only the displayed time code,
        /// procSts the two availability flags used for warnings, and option only the slot D option.
        /// </summary>
        public TimeCodeGeneratorContentViewModel(TimeCodeGeneratorIndividualModel model,
                                                 OutputTimeCodeStatusModel status,
                                                 ProcessorStatusModel procSts,
                                                 UnitStatusModel option) {
            ResetCommand     = new ReactiveCommand();
            PresetCommand    = new ReactiveCommand();
            // True only while slot D is empty (None); held as a property so the source list below
            // can follow it.
            var isSyncRefNP  = option.ObserveProperty(m => m.SlotDOption)
                                     .Select(val => val == SlotDOption.None)
                                     .ToReadOnlyReactivePropertySlim()
                                     .AddTo(Disposable);
            // This first list holds every source, LtcIn included, and stands until the option
            // subscription below swaps in the filtered list.
            var srcCollection = EnumHelper.GetCollection<TimeCodeSource>()
                                          .Select(value
                                                      => new
                                                         ComboBoxItemViewModel<TimeCodeSource> {
                                                                                                   Index =
                                                                                                       value
                                                                                                 , Display
                                                                                                       = EnumHelper
                                                                                                           .GetEnumAlias(value)
                                                                                               });
            // Source must exist before the subscription below, because that callback calls
            // Source.ChangeCollection; if the callback ran while Source was still unassigned, it
            // would hit a null reference.
            Source = new(srcCollection,
                         model.ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable)
            );
            // Rebuilds the source list each time the slot option changes: LtcIn is offered only
            // while slot D is empty and is dropped from the list otherwise.
            isSyncRefNP.Subscribe(opt => {
                var collection = EnumHelper.GetCollection<TimeCodeSource>()
                                           .Where(val => opt || val != TimeCodeSource.LtcIn)
                                           .Select(val => new
                                                          ComboBoxItemViewModel<TimeCodeSource> {
                                                                                                    Index
                                                                                                        =
                                                                                                        val
                                                                                                  , Display
                                                                                                        = EnumHelper
                                                                                                            .GetEnumAlias(val)
                                                                                                });
                // The selected value stays bound to the model's Source through the synchronized
                // property; only the offered items are replaced here.
                Source.ChangeCollection(collection);
            });

            // Unlike the source list, this list is built once and never changes: ExtRef is left
            // out in every case.
            var lossCollection = EnumHelper.GetCollection<TimeCodeSourceLossMode>()
                                           .Where(val => val != TimeCodeSourceLossMode.ExtRef)
                                           .Select(val => new
                                                          ComboBoxItemViewModel<TimeCodeSourceLossMode> {
                                                                                                            Index
                                                                                                                =
                                                                                                                val
                                                                                                          , Display
                                                                                                                = EnumHelper
                                                                                                                    .GetEnumAlias(val)
                                                                                                        });
            LossMode = new(
                           lossCollection
                         , model.ToReactivePropertyAsSynchronized(m => m.Loss)
                                .AddTo(Disposable)
            );
            // Manual entry of hour, minute, second and frame is enabled only while the source is
            // TcgOut (the generator).
            ControlEnable = model.ObserveProperty(m => m.Source)
                                 .Select(v => v == TimeCodeSource.TcgOut)
                                 .ToReadOnlyReactivePropertySlim()
                                 .AddTo(Disposable);
            // This is always the inverse of ControlEnable: the loss behaviour only matters when a
            // source can be lost, so it is disabled under TcgOut.
            LossModeEnabled = model.ObserveProperty(m => m.Source)
                                   .Select(val => val != TimeCodeSource.TcgOut)
                                   .ToReadOnlyReactivePropertySlim()
                                   .AddTo(Disposable);
            // Reads the model's Switch through the observable and writes a new value back through
            // the callback, so the button holds no state of its own.
            Switch = new(model.ObserveProperty(m => m.Switch),
                         value => model.Switch = value);
            // The slider follows the model's Adjust and writes changes back through Callback;
            // Reset hands it the model's own reset action rather than a value.
            FrameAdjust = new(new() {
                                        Coef = 1, Property = model.ObserveProperty(m => m.Adjust)
                                      , Callback
                                            = value => model.Adjust = value
                                      , Reset = model.AdjustReset
                                    });

            // The model keeps these fields as int while the view binds decimal, so each edit
            // passes through ConvertBack on its way to the model and each model change through
            // Convert on its way back.
            Hour = model.ToReactivePropertyAsSynchronized(m => m.Hour, Convert, ConvertBack)
                        .AddTo(Disposable);
            Minute = model.ToReactivePropertyAsSynchronized(m => m.Minute, Convert, ConvertBack)
                          .AddTo(Disposable);
            Second = model.ToReactivePropertyAsSynchronized(m => m.Second, Convert, ConvertBack)
                          .AddTo(Disposable);
            Frame = model.ToReactivePropertyAsSynchronized(m => m.Frame, Convert, ConvertBack)
                         .AddTo(Disposable);
            DropFrame = new StatefulButtonViewModel<bool>(
                                                          model.ObserveProperty(m => m.DropFrame),
                                                          value => model.DropFrame = value
            );

            // Each execution of these commands goes straight to the model, which carries out the
            // reset or preset.
            ResetCommand.Subscribe(model.RunReset);
            PresetCommand.Subscribe(model.RunPreset);
            // The raw numeric time code from the output status is reformatted by DisplayTimeCode
            // every time it changes.
            TimeCode = status.ObserveProperty(m => m.TimeCode)
                             .Select(DisplayTimeCode)
                             .ToReadOnlyReactivePropertySlim()
                             .AddTo(Disposable);

            // These three are held as read-only properties so CombineLatest below always has a
            // current value from each input.
            var src = model.ObserveProperty(m => m.Source)
                           .ToReadOnlyReactivePropertySlim()
                           .AddTo(Disposable);
            var delay = procSts.ObserveProperty(m => m.FrameDelaySts)
                               .ToReadOnlyReactivePropertySlim()
                               .AddTo(Disposable);
            var ltc = procSts.ObserveProperty(m => m.SourceLtcSts)
                             .ToReadOnlyReactivePropertySlim()
                             .AddTo(Disposable);
            // CombineLatest produces nothing until each of the three inputs has produced a value;
            // after that, any change in source, delay or LTC status recomputes the warning.
            WarningMessage = src.CombineLatest(delay, ltc, GetWarningMessage)
                                .ToReadOnlyReactivePropertySlim()
                                .AddTo(Disposable);
        }

        public ReactiveCommand ResetCommand { get; }
        public ReactiveCommand PresetCommand { get; }

        /// <summary>
        /// Returns an empty string when there is no warning; sources not listed here, TcgOut among
        /// them, never warn.
        /// </summary>
        private string GetWarningMessage(TimeCodeSource source, AvailableFlag delay,
                                         AvailableFlag ltc) {
            // Only AvailableFlag.Enable clears a warning; any other flag value, not just a
            // disabled one, yields the FrameOverflow alias. For example, Vitc with a non-Enable
            // delay warns even when ltc is Enable.
            switch (source) {
                case TimeCodeSource.Ltc:
                case TimeCodeSource.Vitc:
                case TimeCodeSource.DVitc:
                    // The SDI time codes (Ltc, Vitc, DVitc) warn on the processor's frame-delay
                    // status, not on the LTC status.
                    return delay == AvailableFlag.Enable
                               ? ""
                               : WarningMessageList.FrameOverflow.GetEnumAlias();
                case TimeCodeSource.LtcIn:
                    // LtcIn warns on the LTC source status and shows the same frame-overflow text as
                    // the other sources.
                    return ltc == AvailableFlag.Enable
                               ? ""
                               : WarningMessageList.FrameOverflow.GetEnumAlias();
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each byte's two hex digits are shown as they stand, with no numeric conversion. A value
        /// packed one decimal digit per nibble, such as 0x12345607, therefore reads 12:34:56.07.
        /// </summary>
        private static string DisplayTimeCode(uint value) {
            // X8 always yields exactly eight uppercase, zero-padded digits, so the four
            // fixed-width Substring calls below never run past the end. For example, 0x00010203
            // becomes 00010203.
            var nonDisplay = $"{value:X8}";
            return nonDisplay.Substring(0, 2) + ":" + nonDisplay.Substring(2, 2) + ":"
                   + nonDisplay.Substring(4, 2) + "." + nonDisplay.Substring(6, 2);
        }

        /// <summary>
        /// Widening an int to decimal is exact for every int value.
        /// </summary>
        private static decimal Convert(int value) {
            return value;
        }

        /// <summary>
        /// The cast truncates toward zero, so 12.7 becomes 12 and -0.5 becomes 0. A decimal outside
        /// the int range throws OverflowException instead of wrapping.
        /// </summary>
        private static int ConvertBack(decimal value) {
            return (int)value;
        }

        public ComboBoxViewModel<TimeCodeSource> Source { get; }
        public ComboBoxViewModel<TimeCodeSourceLossMode> LossMode { get; }
        public StatefulButtonViewModel<TimeCodeToggleSwitch> Switch { get; }
        public VideoSliderViewModel FrameAdjust { get; }
        /// <summary>
        /// Decimal is the type the view binds to; the model holds int, with the two converters
        /// above bridging the gap.
        /// </summary>
        public IReactiveProperty<decimal> Hour { get; }
        public IReactiveProperty<decimal> Minute { get; }
        public IReactiveProperty<decimal> Second { get; }
        public IReactiveProperty<decimal> Frame { get; }
        public StatefulButtonViewModel<bool> DropFrame { get; }
        /// <summary>
        /// Always in the hh:mm:ss.ff shape produced by DisplayTimeCode, never null once the status
        /// has produced a value.
        /// </summary>
        public IReadOnlyReactiveProperty<string> TimeCode { get; }
        public IReadOnlyReactiveProperty<bool> ControlEnable { get; }
        public IReadOnlyReactiveProperty<bool> LossModeEnabled { get; }
        /// <summary>
        /// An empty string means no warning, so the view can bind directly to this text.
        /// </summary>
        public IReadOnlyReactiveProperty<string> WarningMessage { get; }
    }
}
