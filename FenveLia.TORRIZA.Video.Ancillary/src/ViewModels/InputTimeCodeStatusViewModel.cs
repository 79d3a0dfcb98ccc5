/*
 * Turns a processor line's ancillary timecode status into display strings, and picks which line to
 * show through navigation. The content view model pairs each timecode source's detect flag with
 * its value using CombineLatest and formats them into one string. VITC counts as detected when
 * either field is detected. External reads the common LTC status model rather than the per-line
 * model. The outer view model builds a new content view model whenever Index changes and disposes
 * the previous one, and it separately tracks whether slot D holds the DIn4Cbl option.
 */
using System;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using System.Reactive.Linq;
using System.Reactive;
using Reactive.Bindings;
using System.Reactive.Disposables;
using Reactive.Bindings.Extensions;
using Prism.Regions;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;


namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class InputTimeCodeStatusContentViewModel : BindableAndDisposableBase
    {
        public InputTimeCodeStatusContentViewModel(InputTimeCodeStatusModel model, LtcInputTimeCodeStatusModel ltc)
        {
            // Each input starts with a default value (false or 0), so once every source has
            // emitted, CombineLatest yields a string and formatting runs again on any later change
            // to either side.
            var dTcDetect = model.ObserveProperty(m => m.DvitcDetect)
                                 .ToReadOnlyReactivePropertySlim(false)
                                 .AddTo(Disposable);

            var dTcCode = model.ObserveProperty(m => m.DvitcTimeCode)
                               .ToReadOnlyReactivePropertySlim(0u)
                               .AddTo(Disposable);

            this.Dvitc = dTcDetect.CombineLatest(
                dTcCode, (p1, p2) => CreateTimeCodeWithDetect(p1, p2)
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            var lTcDetect = model.ObserveProperty(m => m.LtcDetect)
                                 .ToReadOnlyReactivePropertySlim(false)
                                 .AddTo(Disposable);

            var lTcCode = model.ObserveProperty(m => m.LtcTimeCode)
                               .ToReadOnlyReactivePropertySlim(0u)
                               .AddTo(Disposable);

            this.Ltc = lTcDetect.CombineLatest(
                lTcCode, (p1, p2) => CreateTimeCodeWithDetect(p1, p2)
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            var v1Detect = model.ObserveProperty(m => m.VitcField1Detect)
                                 .ToReadOnlyReactivePropertySlim(false)
                                 .AddTo(Disposable);

            var v2Detect = model.ObserveProperty(m => m.VitcField2Detect)
                                 .ToReadOnlyReactivePropertySlim(false)
                                 .AddTo(Disposable);

            // VITC is treated as detected when at least one of the two fields reports detection.
            var vDetect = v1Detect.CombineLatest(
                v2Detect, (p1, p2) => p1 || p2
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            var vCode = model.ObserveProperty(m => m.VitcTimeCode)
                               .ToReadOnlyReactivePropertySlim(0u)
                               .AddTo(Disposable);

            this.Vitc = vDetect.CombineLatest(
                vCode, (p1, p2) => CreateTimeCodeWithDetect(p1, p2)
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // This source comes from the shared LTC status model passed in, not the per-line
            // model, so every processor line shows the same External value.
            var aTcDetect = ltc.ObserveProperty(m =>m.Detect)
                                 .ToReadOnlyReactivePropertySlim(false)
                                 .AddTo(Disposable);
            var aTcCode = ltc.ObserveProperty(m => m.TimeCode)
                               .ToReadOnlyReactivePropertySlim(0u)
                               .AddTo(Disposable);

            this.External = aTcDetect.CombineLatest(
                aTcCode, (p1, p2) => CreateTimeCodeWithDetect(p1, p2)
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>
        /// When detect is false the result is "N/A" whatever the code holds. Otherwise the code
        /// becomes eight uppercase hex digits, split into pairs, so 0x12345601 gives "12:34:56.01"
        /// and 0x0000000A gives "00:00:00.0A".
        /// </summary>
        private static string CreateTimeCodeWithDetect(bool detect, uint orgCode)
        {
            var code =   $"{orgCode:X8}";
           
            if (!detect)
            {
                return "N/A";
            }
            else
            {
                return $"{code.Substring(0,2)}:{code.Substring(2, 2)}:{code.Substring(4, 2)}.{code.Substring(6, 2)}";
            }
        }

        /// <summary>
        /// Formatted strings for binding; each is "N/A" or "HH:HH:HH.HH" built from hex digit
        /// pairs.
        /// </summary>
        public IReadOnlyReactiveProperty<string> Dvitc { get; }
        public IReadOnlyReactiveProperty<string> Ltc { get; }
        public IReadOnlyReactiveProperty<string> Vitc { get; }
        public IReadOnlyReactiveProperty<string> External { get; }
    }

    public class InputTimeCodeStatusViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Selects the processor line; it starts at FS1, so Content exists before any navigation
        /// happens.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>(ProcessorLines.FS1);

        public InputTimeCodeStatusViewModel()
        {
            // DisposePreviousValue disposes the old content view model, and with it that model's
            // subscriptions, when a new one is produced for a different line.
            Content = Index
                .Select(x => new InputTimeCodeStatusContentViewModel(StatusModel.Individuals[x].AncillaryStatus.InputTimeCode, StatusModel.Common.LtcStatus))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // True only when the unit's slot D option equals DIn4Cbl.
            ExistDin4 = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotDOption)
                .Select(val => val == SlotDOption.DIn4Cbl)
                .ToReadOnlyReactivePropertySlim(false)
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<InputTimeCodeStatusContentViewModel> Content { get; }

        public IReadOnlyReactiveProperty<bool> ExistDin4 { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The "id" parameter must hold a ProcessorLines value. Setting the current line again
            // does not rebuild Content, because ReactivePropertySlim skips equal values by
            // default.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this view only when the requested line matches the one it already
            // shows.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
