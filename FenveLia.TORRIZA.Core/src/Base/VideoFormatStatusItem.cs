/*
 * Turns the observed properties of a VideoFormatStatusModel into two read-only reactive outputs
 * for display: a text describing format and transmission, and a coarse frame-rate category. The
 * constructor wraps six model properties in read-only reactive properties and combines them with
 * CombineLatest, so a change to any of them recomputes only the outputs built from it. The error
 * status gates both texts: Normal and NotSupported format the decoded standard, size, rate,
 * mapping and division through the static helpers, while other statuses substitute an alias or
 * empty text. Every property created here is added to one CompositeDisposable, which Dispose
 * releases in a single call.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;

namespace FenveLia.TORRIZA.Core.Base
{
    public class VideoFormatStatusItem : IDisposable
    {
        /// <summary>
        /// Holds every reactive property the constructor creates. Being protected, derived types
        /// can add their own subscriptions to the same lifetime.
        /// </summary>
        protected CompositeDisposable Disposable { get; } = new CompositeDisposable();

        public VideoFormatStatusItem(
             VideoFormatStatusModel model
            )
        {
            // Each source pushes its current value first so that every CombineLatest below emits
            // during construction rather than waiting fenvelia model change.
            var error = model.ObserveProperty(m => m.Status, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var standardSts = model.ObserveProperty(m => m.Standard, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var horizontalSztsS = model.ObserveProperty(m => m.HorizontalSize, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var frameRateSts = model.ObserveProperty(m => m.FrameRate, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var mappingSts = model.ObserveProperty(m => m.MappingStructure, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Division feeds only the transmission text. SimpleFormat reads mapping but ignores
            // division and horizontal size.
            var division = model.ObserveProperty(m => m.Division, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Recomputes whenever status, standard, horizontal size or frame rate changes, since
            // CombineLatest re-runs the selector on any new value once all four have produced one.
            var format = error
                .CombineLatest(standardSts, horizontalSztsS, frameRateSts,
                    (sts, std, h, rate) =>
                {
                    // Normal and NotSupported show the decoded format, while Unknown, Loss and
                    // Bypass show only the status alias.
                    switch (sts)
                    {
                        case FormatErrorStatus.Normal:
                        case FormatErrorStatus.NotSupported:
                            return NormalFormat(std, h, rate);
                        case FormatErrorStatus.Unknown:
                        case FormatErrorStatus.Loss:
                        case FormatErrorStatus.Bypass:
                            return sts.GetEnumAlias();
                        default:
                            // Reached for any status value outside the five listed above, such as
                            // a number cast to the enum that has no named member.
                            return "Undefined Status";
                    }
                })
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Mapping is passed to NormalTransmission as the level. For Unknown, Loss and Bypass
            // the empty result makes FormatAndTransmission drop its second line.
            var transmission = error.CombineLatest(mappingSts, division,
                    (sts, level, div) =>
                    {
                        switch (sts)
                        {
                            case FormatErrorStatus.Normal:
                            case FormatErrorStatus.NotSupported:
                                return NormalTransmission(level, div);
                            case FormatErrorStatus.Unknown:
                            case FormatErrorStatus.Loss:
                            case FormatErrorStatus.Bypass:
                                return string.Empty;
                            default:
                                return "Undefined Status";
                        }
                    })
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Error is combined here a third time because the NotSupported wrapping depends on the
            // status itself, not only on the two texts derived from it.
            FormatAndTransmission = format
                .CombineLatest(transmission, error, (fmt, trsm, sts) =>
                {
                    // Example: status Loss gives the Loss alias with empty transmission, so val is
                    // that alias alone. Normal with both mapping and division Unused also yields a
                    // single line. Otherwise the two parts are joined by a space and a newline.
                    var val = string.IsNullOrEmpty(trsm) ? fmt : fmt + " \n" + trsm;
                    // On NotSupported the text keeps its normal content but is wrapped as the
                    // status alias followed by that content in parentheses.
                    return sts == FormatErrorStatus.NotSupported ? sts.GetEnumAlias() + "(" + val + ")" : val;
                }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Format525 is only the value held until the four combined sources produce their first
            // result.
            SimpleFormat = standardSts.CombineLatest(frameRateSts, mappingSts, error, FrameRateFormatCrate)
                .ToReadOnlyReactivePropertySlim(FrameRateFormat.Format525).AddTo(Disposable);
        }

        /// <summary>
        /// Releases the intermediate and public properties together. After this,
        /// FormatAndTransmission and SimpleFormat no longer follow the model.
        /// </summary>
        public void Dispose()
        {
            Disposable.Dispose();
        }

        /// <summary>
        /// Unused for both gives empty text, one used value gives its alias, and both used give
        /// "division level". The null checks on the single-value branches keep a missing alias from
        /// appearing as null; the interpolated branch turns a null alias into empty text.
        /// </summary>
        private static string NormalTransmission(FormatLevelStatus level, FormatDivisionStatus division)
            => level == FormatLevelStatus.Unused && division == FormatDivisionStatus.Unused
                ? string.Empty
                : level != FormatLevelStatus.Unused && division == FormatDivisionStatus.Unused
                    ? level.GetEnumAlias() ?? ""
                    : level == FormatLevelStatus.Unused && division != FormatDivisionStatus.Unused
                        ? division.GetEnumAlias() ?? ""
                        : $"{division.GetEnumAlias()} {level.GetEnumAlias()}";

        /// <summary>
        /// The standard alone chooses the layout. 525 and 625 show just the standard alias and
        /// ignore size and rate. 720 and 1080 go through their helpers, and 2160 is formatted
        /// inline.
        /// </summary>
        private static string NormalFormat(FormatStandardStatus standard, FormatHorizontalSizeStatus size
            , FormatRateStatus rate)
        {
            switch (standard)
            {
                case FormatStandardStatus.Std525:
                case FormatStandardStatus.Std625:
                    return standard.GetEnumAlias();
                case FormatStandardStatus.Std720:
                    return Hd720FormatCreate(standard, rate);
                case FormatStandardStatus.Std1080:
                    return Hd1080FormatCreate(standard, size, rate);
                case FormatStandardStatus.Std2160:
                    // 2160 is shown as size * standard / rate, the same layout as 1080.
                    return $"{size.GetEnumAlias()} * {standard.GetEnumAlias()} / {rate.GetEnumAlias()}";
                // An unlisted standard yields this text rather than an alias, and it still passes
                // through the NotSupported wrapping in FormatAndTransmission.
                default:
                    return "Undefined Standard";
            }
        }

        /// <summary>
        /// Produces the same "size * standard / rate" text as the Std2160 branch of NormalFormat.
        /// </summary>
        private static string Hd1080FormatCreate(FormatStandardStatus standard, FormatHorizontalSizeStatus size
            , FormatRateStatus rate)
            => $"{size.GetEnumAlias()} * {standard.GetEnumAlias()} / {rate.GetEnumAlias()}";

        /// <summary>
        /// The horizontal size property is not used here; the width is always written as 1280.
        /// </summary>
        private static string Hd720FormatCreate(FormatStandardStatus standard, FormatRateStatus rate)
            => $"1280 * {standard.GetEnumAlias()} / {rate.GetEnumAlias()}";

        /// <summary>
        /// Classifies in a fixed order: NotSupported status first, then the standard, then the
        /// rate, then the mapping level. Example: Std1080 with Rate50I gives Format1080i. Std1080
        /// with a rate in neither list and mapping LevelA gives Format1080pA.
        /// </summary>
        private static FrameRateFormat FrameRateFormatCrate(FormatStandardStatus standard,
            FormatRateStatus rate, FormatLevelStatus mapping, FormatErrorStatus status)
        {
            // NotSupported overrides the category whatever the standard or rate; every other
            // status is still classified.
            switch (status)
            {
                case FormatErrorStatus.NotSupported:
                    return FrameRateFormat.NotSupported;
            }

            switch (standard)
            {
                case FormatStandardStatus.Std525:
                    return FrameRateFormat.Format525;
                case FormatStandardStatus.Std625:
                    return FrameRateFormat.Format625;
                case FormatStandardStatus.Std720:
                    return FrameRateFormat.Format720p;
                case FormatStandardStatus.Std1080:
                // Any unlisted standard shares this branch with Std1080, so the rate decides
                // between 1080p and 1080i.
                default:
                    // Rate is tested before mapping, so any listed progressive or interlaced rate
                    // decides the result even when a mapping level is set. Example: Std2160 with
                    // Rate25P returns Format1080p.
                    switch (rate)
                    {
                        case FormatRateStatus.Rate23P:
                        case FormatRateStatus.Rate24P:
                        case FormatRateStatus.Rate25P:
                        case FormatRateStatus.Rate29P:
                        case FormatRateStatus.Rate30P:
                            return FrameRateFormat.Format1080p;
                        case FormatRateStatus.Rate47I:
                        case FormatRateStatus.Rate24Psf:
                        case FormatRateStatus.Rate48I:
                        case FormatRateStatus.Rate50I:
                        case FormatRateStatus.Rate25Psf:
                        case FormatRateStatus.Rate59I:
                        case FormatRateStatus.Rate60I:
                        case FormatRateStatus.Rate23Psf:
                            return FrameRateFormat.Format1080i;
                    }
                    // Reached only when the rate matched neither list above. The mapping level
                    // then separates LevelA from LevelBDl and LevelBDs.
                    switch (mapping)
                    {
                        case FormatLevelStatus.LevelA:
                            return FrameRateFormat.Format1080pA;
                        case FormatLevelStatus.LevelBDl:
                        case FormatLevelStatus.LevelBDs:
                            return FrameRateFormat.Format1080pB;
                    }

                    // The result when standard, rate and mapping all fail to place the format,
                    // including a mapping of Unused with an unlisted rate.
                    return FrameRateFormat.Unknown;
            }
        }

        /// <summary>
        /// 扫描规格 + 扫描方式
        /// </summary>
        public IReadOnlyReactiveProperty<string> FormatAndTransmission { get; }

        /// <summary>
        /// 扫描格式分类
        /// </summary>
        public IReadOnlyReactiveProperty<FrameRateFormat> SimpleFormat { get; }
    }
}
