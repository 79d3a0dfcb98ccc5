/*
 * Builds the delay page for one embedded audio output from the setting model, one individual
 * processor status and the shared delay status. The category passed in selects which settings,
 * which FS total delay and which pair of Dolby E alignment entries are bound. Dolby E alignment
 * uses entries 0 (A) and 1 (B). B is disabled, and its status text is replaced, while both entries
 * select the same valid channel. The two commands forward to each entry's RunAlignment.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{
    /// <summary>
    /// Content for one embedded audio output, either Embedded1 or Embedded2; everything is bound
    /// to the given category at construction, and subscriptions end when Disposable is disposed.
    /// </summary>
    public class EmbeddedOutputDelayContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// Fixed label chosen from the category at construction; it never changes afterwards.
        /// </summary>
        public string ButtanName { get; }
        public StatefulButtonViewModel<bool> ConverterDelay { get; }
        public IReadOnlyReactiveProperty<bool> DolbyEAlignEnabledA { get; }

        public IReadOnlyReactiveProperty<bool> DolbyEAlignEnabledB { get; }
        public IReadOnlyReactiveProperty<string> StatusA { get; }

        public IReadOnlyReactiveProperty<string> StatusB { get; }

        public ReactiveCommand RunAlignmentACommand { get; }

        public ReactiveCommand RunAlignmentBCommand { get; }

        public IReadOnlyReactiveProperty<string> TotalDelayTime { get; }

        public IReadOnlyReactiveProperty<string> WarningMessage { get; }

        public EmbeddedOutputDelayContentViewModel(OutputDelayModel model, IndividualStatusModel status,
            AudioOutputDelayStatusModel delay, AudioCategory category)
        {
            // Both commands are created before the category branch, so they exist even though they
            // are only wired to alignment entries further down.
            this.RunAlignmentACommand = new ReactiveCommand();
            this.RunAlignmentBCommand = new ReactiveCommand();
            {
                // The category is checked twice, here and for the Dolby E list, and both checks
                // pick the same Embedded1-or-other side.
                var cdModel = model.ConverterDelay;
                // Any category other than Embedded1 falls through to the Embedded2 settings and
                // FS2 delay, not only Embedded2.
                if (category == AudioCategory.Embedded1)
                {
                    // 変換遅れ補正
                    this.ConverterDelay = new StatefulButtonViewModel<bool>(
                        cdModel.ObserveProperty(m => m.Embedded1, isPushCurrentValueAtFirst: true),
                        value => cdModel.Embedded1 = value);
                    // ボタン名
                    this.ButtanName = "Same as FS1";
                    // トータル遅れ時間
                    this.TotalDelayTime = delay.Fs1AddDelay
                        .ObserveProperty(m => m.TotalDelayTime, isPushCurrentValueAtFirst: true)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(this.Disposable);
                }
                else
                {
                    this.ConverterDelay = new StatefulButtonViewModel<bool>(
                        cdModel.ObserveProperty(m => m.Embedded2, isPushCurrentValueAtFirst: true),
                        value => cdModel.Embedded2 = value);
                    // ボタン名
                    this.ButtanName = "Same as FS2";
                    // トータル遅れ時間
                    this.TotalDelayTime = delay.Fs2AddDelay
                        .ObserveProperty(m => m.TotalDelayTime, isPushCurrentValueAtFirst: true)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(this.Disposable);
                }

                // 警告メッセージ
                this.WarningMessage = status.ProcessorStatus
                    .ObserveProperty(m => m.AdditionalDelaySts, isPushCurrentValueAtFirst: true)
                    .Select(val =>
                    {
                        // Only Disable shows the warning; every other flag value gives an empty
                        // string, so the text block clears rather than disappears.
                        return val == AvailableFlag.Disable
                            ? EnumHelper.GetEnumAlias(WarningMessageList.Common)
                            : "";
                    })
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                // Dolby E アライメント
                var delayList = category == AudioCategory.Embedded1
                    ? model.DolbyEAlignment.Embedded1
                    : model.DolbyEAlignment.Embedded2;
                // Both status view models receive the category as an unsigned number; the
                // alignment list must hold at least two entries, or the indexing throws.
                var statusA = new DolbyEStatusViewModel(delayList[0].Status, (uint)category);

                var statusB = new DolbyEStatusViewModel(delayList[1].Status, (uint)category);

                // A and B selected channels are observed separately so they can be compared each
                // time either one changes.
                var selectedA = delayList[0].Status
                    .ObserveProperty(m => m.SelectedChannel, isPushCurrentValueAtFirst: true)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                var selectedB = delayList[1].Status
                    .ObserveProperty(m => m.SelectedChannel, isPushCurrentValueAtFirst: true)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                // Example: A and B both on the same valid channel gives true; if either is Invalid
                // the result is false, even when both are Invalid.
                var same = selectedA.CombineLatest(selectedB, CheckSameSelected)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                this.DolbyEAlignEnabledA = statusA.AlignmentEnabled
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                // B is enabled only when its own status allows it and the channels differ. For
                // example, same = true forces false whatever statusB reports.
                this.DolbyEAlignEnabledB = same
                    .CombineLatest(statusB.AlignmentEnabled, (s, e) => !s && e)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                // Command executions call RunAlignment on the matching entry; the command
                // parameter is passed through.
                this.RunAlignmentACommand.Subscribe(delayList[0].RunAlignment);

                this.RunAlignmentBCommand.Subscribe(delayList[1].RunAlignment);

                this.StatusA = statusA.AlignmentStatus
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);

                // While the channels match, B's own status text is hidden behind a fixed notice.
                this.StatusB = statusB.AlignmentStatus
                    .CombineLatest(same, CreateStatusB)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(this.Disposable);
            }
        }

        /// <summary>
        /// Returns the original text when the channels differ, otherwise the fixed notice.
        /// </summary>
        private static string CreateStatusB(string org, bool same)
        {
            return same == false ? org : "Same as Dolby E Alignment A";
        }

        /// <summary>
        /// Invalid on either side counts as not the same, so B stays usable whenever a selection is
        /// missing.
        /// </summary>
        private static bool CheckSameSelected(SelectedDolbyEChannel a, SelectedDolbyEChannel b)
        {
            if (a == SelectedDolbyEChannel.Invalid || b == SelectedDolbyEChannel.Invalid)
            {
                return false;
            }

            return a == b;
        }
    }
}
