/*
 * Turns a video format status model into one display string for genlock status. The constructor
 * wraps the model's Status, Standard and FrameRate properties in read-only reactive properties and
 * combines them, so a change to any of the three rebuilds Status. A Normal status is formatted by
 * NormalStatus from the standard and frame rate, while the other handled error states show only
 * the status alias. Every subscription is added to one CompositeDisposable, and Dispose releases
 * them together.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Core.Base
{
    public class GenlockStatusItem : IDisposable
    {
        /// <summary>
        /// Holds the three source properties and the combined Status, so disposing it stops all
        /// updates at once.
        /// </summary>
        private CompositeDisposable Disposable { get; } = new CompositeDisposable();

        public GenlockStatusItem(VideoFormatStatusModel model)
        {
            var errorStatus = model.ObserveProperty(m => m.Status).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var standard = model.ObserveProperty(m => m.Standard).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var frameRate = model.ObserveProperty(m => m.FrameRate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // CombineLatest emits only after all three sources have produced a value, and then
            // again on every later change of any of them.
            Status = errorStatus.CombineLatest(standard, frameRate, (sts, std, rate) => {
                switch (sts)
                {
                    case FormatErrorStatus.Normal:
                        return NormalStatus(std, rate);
                    case FormatErrorStatus.Unknown:
                    case FormatErrorStatus.Loss:
                    case FormatErrorStatus.Bypass:
                    case FormatErrorStatus.NotSupported:
                        return sts.GetEnumAlias();
                    default:
                        // A status value outside the five listed cases throws inside the
                        // observable pipeline instead of yielding a string.
                        throw new ArgumentOutOfRangeException(nameof(sts), sts, null);
                }
            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public void Dispose()
        {
            Disposable.Dispose();
        }

        /// <summary>
        /// For example Std525 returns its alias alone, or an empty string when that alias is null.
        /// </summary>
        private string NormalStatus(FormatStandardStatus standard, FormatRateStatus frameRate)
        {
            switch (standard)
            {
                case FormatStandardStatus.Std525:
                    return standard.GetEnumAlias() ?? "";
                case FormatStandardStatus.Std625:
                    return standard.GetEnumAlias() ?? "";
                case FormatStandardStatus.Std720:
                    // The HD standards append the frame rate, for example "1080 / " followed by
                    // the rate alias, while 525 and 625 imply their rate and show the standard
                    // alone.
                    return standard.GetEnumAlias() + " / " + frameRate.GetEnumAlias();
                case FormatStandardStatus.Std1080:
                    return standard.GetEnumAlias() + " / " + frameRate.GetEnumAlias();
                default:
                    // Any other standard shows a placeholder instead of an alias.
                    return "---";
            }
        }

        public IReadOnlyReactiveProperty<string> Status { get; }
    }
}
