using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Core.Base
{
    /// <summary>
    /// The format status of an HDMI terminal, with the signal's component, RGB range and
    /// colorimetry as the unit reports them.
    /// </summary>
    public class VideoFormatStatusItemForHdmi : VideoFormatStatusItem
    {
        /// <summary>
        /// The HDMI setting screen also hands in its setting model; the text is built from the
        /// status alone, which already reports what the unit applies.
        /// </summary>
        public VideoFormatStatusItemForHdmi(VideoFormatStatusModel model, HdmiStatusModel hdmi, HdmiSettingModel setting = null)
            : base(model)
        {
            var component = hdmi.ObserveProperty(m => m.Component);
            var range = hdmi.ObserveProperty(m => m.RgbRange);
            var colorimetry = hdmi.ObserveProperty(m => m.Colorimetry);
            // The RGB range is named only for an RGB signal, e.g. "1920 * 1080 / 59.94i Rgb Full BT.709".
            SimpleFormatHdmi = FormatAndTransmission
                .CombineLatest(component, range, colorimetry, (fmt, c, r, cm) =>
                    c == HdmiComponent.Rgb
                        ? $"{fmt} {c.GetEnumAlias()} {r.GetEnumAlias()} {cm.GetEnumAlias()}"
                        : $"{fmt} {c.GetEnumAlias()} {cm.GetEnumAlias()}")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>
        /// Format, component and colorimetry in one line.
        /// </summary>
        public IReadOnlyReactiveProperty<string> SimpleFormatHdmi { get; }
    }
}
