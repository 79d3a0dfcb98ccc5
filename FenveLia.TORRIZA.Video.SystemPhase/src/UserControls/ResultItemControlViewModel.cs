/*
 * Turns one processor's status model into display values. The format goes to a
 * VideoFormatStatusItem, and the frame delay and additional delay statuses become strings through
 * GetEnumAlias, refreshed each time the status property changes. Nothing here writes back to the
 * status.
 */
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.SystemPhase.UserControls
{
    /// <summary>
    /// What the unit reports for one processor line: its format and whether the frame delay and
    /// the additional delay are available.
    /// </summary>
    public class ResultItemControlViewModel : BindableAndDisposableBase
    {
        public ResultItemControlViewModel(ProcessorStatusModel status)
        {
            Format = new VideoFormatStatusItem(status.Format).AddTo(Disposable);
            FrameDelay = status.ObserveProperty(m => m.FrameDelaySts, true)
                .Select(value => value.GetEnumAlias())
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // The true argument pushes the current status at once, so the text is filled before
            // any change.
            AdditionalDelay = status.ObserveProperty(m => m.AdditionalDelaySts, true)
                .Select(value => value.GetEnumAlias())
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public VideoFormatStatusItem Format { get; }
        public IReadOnlyReactiveProperty<string> FrameDelay { get; }
        public IReadOnlyReactiveProperty<string> AdditionalDelay { get; }
    }
}
