/*
 * Builds a Dolby E alignment status text and an enabled flag from one DolbyEAlignmentStatusModel
 * by observing its selected channel, status and line. Each of the three is cached once and then
 * combined, and the index given to the constructor is handed to every channel alias lookup.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{
    public class DolbyEStatusViewModel : BindableAndDisposableBase
    {
        public DolbyEStatusViewModel(DolbyEAlignmentStatusModel model, uint index)
        {
            var selectedChannel = model.ObserveProperty(m => m.SelectedChannel)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var status = model.ObserveProperty(m => m.Status).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var line = model.ObserveProperty(m => m.Line).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            AlignmentStatus = status.CombineLatest(selectedChannel, line,
                (stat, sel, lin) => CreateStatus(stat, sel, lin, index)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // True only when a channel is selected and the status is DolbyE or OutOfRange, which
            // are the same two cases whose text carries a line number.
            AlignmentEnabled = selectedChannel.CombineLatest(status,
                    (sel, stat) => sel != SelectedDolbyEChannel.None && (stat == DolbyEStatus.DolbyE || stat == DolbyEStatus.OutOfRange))
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        private string CreateStatus(DolbyEStatus status, SelectedDolbyEChannel select, int line, uint index)
        {
            if (select == SelectedDolbyEChannel.None)
            {
                return select.GetEnumAlias(index) ?? "";
            }

            switch (status)
            {
                case DolbyEStatus.DolbyE:
                    return $"{select.GetEnumAlias(index)}({status.GetEnumAlias()}:L{line:D4})";
                case DolbyEStatus.Error:
                    return select.GetEnumAlias(index) + "(" + status.GetEnumAlias() + ")";
                case DolbyEStatus.NoneDolbyE:
                    return select.GetEnumAlias(index) + "(" + status.GetEnumAlias() + ")";
                case DolbyEStatus.OutOfRange:
                    return $"{select.GetEnumAlias(index)}({status.GetEnumAlias()}:L{line:D4} Out of Range)";
                default:
                    // Any status without a case throws, so a new DolbyEStatus member needs its own
                    // format here.
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        public IReadOnlyReactiveProperty<string> AlignmentStatus { get; }

        public IReadOnlyReactiveProperty<bool> AlignmentEnabled { get; }
    }
}
