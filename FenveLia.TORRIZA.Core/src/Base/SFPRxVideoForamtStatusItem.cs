/*
 * Turns one input-format status model into two display strings that refresh whenever the model
 * raises property changes. Each model property is observed into a read-only reactive property, and
 * the bit-rate property feeds both the public BitRate alias and two combined streams that build a
 * format text and a transmission text. Those two texts are then merged with the error status into
 * FormatAndTransmission. Every subscription is added to one CompositeDisposable, so a single
 * Dispose call ends them all.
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
    public class SFPRxVideoForamtStatusItem : IDisposable
    {
        /// <summary>
        /// Owns each reactive property created in the constructor; disposing it stops all
        /// observation of the model.
        /// </summary>
        private CompositeDisposable Disposable { get; } = new CompositeDisposable();
        
        public SFPRxVideoForamtStatusItem(SFPModuleInputFormatStatusModel model)
        {
            var errorStatus = model.ObserveProperty(m => 
                    m.ErrorStatus)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var standard = model.ObserveProperty(m => 
                    m.Standard)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var horizontalSize = model.ObserveProperty(m => 
                    m.HorizontalSize)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var frameRate = model.ObserveProperty(m => 
                    m.FrameRate)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var mappingStructure = model.ObserveProperty(m =>
                    m.MappingStructure)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var division = model.ObserveProperty(m => m.Division)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var display = model.ObserveProperty(m => 
                    m.Display)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var bitRate = model.ObserveProperty(m => 
                    m.BitRate)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            
            // Reads from the slim bitRate property rather than the model, so it shares that one
            // model subscription and maps each enum value to its alias text.
            BitRate = bitRate.ObserveProperty(m => m.Value)
                .Select(val => val.GetEnumAlias())
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            
            // CombineLatest emits nothing until all five sources have a value, then re-runs on any
            // change. NoBit takes precedence over display, showing the NoBit alias whatever the
            // other fields hold.
            var format = display.CombineLatest(standard, horizontalSize, frameRate, bitRate, (disp, std, h, rate, bit) =>
                {
                    if (bit == RxBitRate.NoBit) return bit.GetEnumAlias();
                    switch (disp)
                    {
                        case RxDisplayType.NoData:
                            return "------";
                        case RxDisplayType.Normal:
                            return NormalFormat(std, h, rate);
                        default:
                            return "Undefined Status";
                    }
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // NoBit and NoData both give an empty string, so the merged text below shows the
            // format alone with no trailing space. Any other display value that is not Normal
            // yields "Undefined Status", which is then appended after the format.
            var transmission = display.CombineLatest(mappingStructure, division, bitRate, (disp, level, div, bit) =>
                {
                    if (bit == RxBitRate.NoBit) return string.Empty;
                    switch (disp)
                    {
                        case RxDisplayType.NoData:
                            return string.Empty;
                        case RxDisplayType.Normal:
                            return NormalTransmission(level, div);
                        default:
                            return "Undefined Status";
                    }

                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Format and transmission are joined by one space only when transmission is non-empty;
            // e.g. "------" with an empty transmission stays "------".
            FormatAndTransmission = format.CombineLatest(transmission, errorStatus, (fmt, trsm, sts) =>
                {
                    var text = string.IsNullOrEmpty(trsm)
                        ? fmt
                        : $"{fmt} {trsm}";
                    // Unknown keeps the last composed text visible but wraps it, e.g. alias "U" and
                    // text "A B" give "U(A B)"; any other error status shows the text
                    // unchanged.
                    return sts == FormatErrorStatus.Unknown
                        ? $"{sts.GetEnumAlias()}({text})"
                        : text;
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<string> FormatAndTransmission { get; }
        
        public IReadOnlyReactiveProperty<string> BitRate { get; }

        /// <summary>
        /// Disposes the composite, after which neither public property updates again.
        /// </summary>
        public void Dispose()
        {
            Disposable.Dispose();
        }

        /// <summary>
        /// With level alias "L" and division alias "D" the result is "D L". The single-field cases
        /// replace a null alias with "", and the interpolated case renders a null alias as empty
        /// text.
        /// </summary>
        private static string NormalTransmission(FormatLevelStatus level, FormatDivisionStatus division)
        {
            // Each of level and division is left out when it is Unused; with both present,
            // division comes first, then level.
            if (level == FormatLevelStatus.Unused && division == FormatDivisionStatus.Unused) return string.Empty;
            if (level != FormatLevelStatus.Unused && division == FormatDivisionStatus.Unused) return level.GetEnumAlias() ?? "";
            if (level == FormatLevelStatus.Unused && division != FormatDivisionStatus.Unused)
                return division.GetEnumAlias() ?? "";
            return $"{division.GetEnumAlias()} {level.GetEnumAlias()}";
        }

        private static string NormalFormat(FormatStandardStatus standard, FormatHorizontalSizeStatus size,
            FormatRateStatus rate)
        {
            // 525 and 625 show only the standard alias, 720 ignores the horizontal size, while
            // 1080 and 2160 build the same size, standard and rate text. Unlisted standards give
            // "Undefined Standard".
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
                    return $"{size.GetEnumAlias()} * {standard.GetEnumAlias()} / {rate.GetEnumAlias()}";
                default:
                    return "Undefined Standard";
            }
        }
        
        /// <summary>
        /// Size alias "A", standard alias "B" and rate alias "C" produce "A * B / C".
        /// </summary>
        private static string Hd1080FormatCreate(FormatStandardStatus standard,
            FormatHorizontalSizeStatus size, FormatRateStatus rate)
        {
            return $"{size.GetEnumAlias()} * {standard.GetEnumAlias()} / {rate.GetEnumAlias()}";
        }

        /// <summary>
        /// The horizontal part is the fixed text 1280 instead of a model value; standard alias "S"
        /// and rate alias "R" give "1280 * S / R".
        /// </summary>
        private static string Hd720FormatCreate(FormatStandardStatus standard,
            FormatRateStatus rate)
        {
            return $"1280 * {standard.GetEnumAlias()} / {rate.GetEnumAlias()}";
        }
    }
}
