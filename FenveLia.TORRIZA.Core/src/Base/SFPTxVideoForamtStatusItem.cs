/*
 * Turns one output-format status model into a single display string that updates live. Six model
 * properties are each mirrored into a reactive property. Two CombineLatest chains keyed on the
 * error status build a format part and a transmission part, and a third chain joins them and wraps
 * the Bypass case. Every reactive property is registered in one CompositeDisposable, so Dispose
 * stops all observation of the model.
 */
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Core.Base
{
    public class SFPTxVideoForamtStatusItem : IDisposable
    {
        /// <summary>
        /// Holds every reactive property created in the constructor, so one Dispose call detaches
        /// them all from the model.
        /// </summary>
        CompositeDisposable Disposable { get; } = new CompositeDisposable();

        public SFPTxVideoForamtStatusItem(SFPModuleOutputFormatStatusModel model)
        {

            // Each mirror keeps the latest model value for the CombineLatest chains below;
            // errorStatus is consumed by all three chains.
            var errorStatus = model.ObserveProperty(m => m.ErrorStatus).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var standard = model.ObserveProperty(m => m.Standard).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var h_size = model.ObserveProperty(m => m.HorizontalSize).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var frameRate = model.ObserveProperty(m => m.FrameRate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var mapping = model.ObserveProperty(m => m.MappingStructure).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var division = model.ObserveProperty(m => m.Division).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // CombineLatest emits only after all four sources have a value, then again on any
            // change; Normal and Bypass show the full format, while the error statuses show only
            // their alias.
            var formatPart = errorStatus.CombineLatest(standard, h_size, frameRate, (sts, std, h, rate) =>
            {
                switch (sts)
                {
                    case FormatErrorStatus.Normal:
                    case FormatErrorStatus.Bypass:
                        return NormalFormat(std, h, rate);
                    case FormatErrorStatus.NotSupported:
                    case FormatErrorStatus.Loss:
                    case FormatErrorStatus.Unknown:
                        return sts.GetEnumAlias();
                    default:
                        return "Undefined Status";
                }
                ;
            })
            .ToReadOnlyReactivePropertySlim()
            .AddTo(Disposable);

            // Error statuses give an empty transmission part so that the join below adds no
            // trailing separator; for example, Loss yields just the Loss alias.
            var transmissionPart = errorStatus.CombineLatest(mapping, division, (sts, level, div)=>
            {
                switch (sts)
                {
                    case FormatErrorStatus.Normal:
                    case FormatErrorStatus.Bypass:
                        return NormalTransmission(level, div);
                    case FormatErrorStatus.NotSupported:
                    case FormatErrorStatus.Loss:
                    case FormatErrorStatus.Unknown:
                        return string.Empty;
                    default:
                        return "Undefined Status";
                };
            })
            .ToReadOnlyReactivePropertySlim()
            .AddTo(Disposable);


            // errorStatus is passed again so the Bypass wrapper can be added; e.g.
            // format "A" and transmission "B" give alias + "(A B)".
            FormatAndTransmission = formatPart.CombineLatest(transmissionPart, errorStatus, (fmt, trsm, sts)=>
            {
                // The space is added only when a transmission part exists: fmt "X" with trsm ""
                // gives "X", and with trsm "Y" it gives "X Y".
                var fmtPart = string.IsNullOrEmpty(trsm) ? fmt : fmt + " " + trsm;
                if (sts == FormatErrorStatus.Bypass)
                {
                    return sts.GetEnumAlias() + "(" + fmtPart+")";
                }
                else
                {
                    return fmtPart;
                }

            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

        }

        /// <summary>
        /// Division comes before level when both are present; Unused means that part is
        /// left out, and both absent give an empty string.
        /// </summary>
        static string NormalTransmission( FormatLevelStatus level, FormatDivisionStatus division)
        {
            if( level==FormatLevelStatus.Unused && division == FormatDivisionStatus.Unused)
            {
                return string.Empty;
            }
            if (level != FormatLevelStatus.Unused && division == FormatDivisionStatus.Unused)
            {
                return level.GetEnumAlias() ?? "" ;
            }
            if (level == FormatLevelStatus.Unused && division != FormatDivisionStatus.Unused)
            {
                return  division.GetEnumAlias() ?? "";
            }
            else
            {
                // Both parts are used here; unlike the single-part branches there is no ??
                // fallback, but C# string concatenation treats a null alias as empty.
                return division.GetEnumAlias() + " " + level.GetEnumAlias();
            }
        }

        /// <summary>
        /// The standard picks the layout: 525 and 625 show only the standard alias and ignore size
        /// and rate, 720 has a fixed width, and 1080 and 2160 use the size alias.
        /// </summary>
        static string NormalFormat(FormatStandardStatus standard, FormatHorizontalSizeStatus size, FormatRateStatus rate) 
        {
            switch (standard)
            {
                case FormatStandardStatus.Std525:
                case FormatStandardStatus.Std625:
                    return standard.GetEnumAlias();
                case FormatStandardStatus.Std720:
                    return Hd720FormatCreate(standard,rate);
                case FormatStandardStatus.Std1080:
                    return Hd1080FormatCreate(standard,size, rate);
                case FormatStandardStatus.Std2160:
                    // 2160 builds the same "size * standard / rate" shape as 1080.
                    return (size.GetEnumAlias() + " * " + standard.GetEnumAlias() + " / " + rate.GetEnumAlias());
                default:
                    return "Undefined Standard";
                    
            }
        }
        static string Hd1080FormatCreate(FormatStandardStatus standard,FormatHorizontalSizeStatus size, FormatRateStatus rate)
        {
            return size.GetEnumAlias() + " * " + standard.GetEnumAlias() + " / " + rate.GetEnumAlias();
        }
        static string Hd720FormatCreate(FormatStandardStatus standard, FormatRateStatus rate)
        {
            // The width is the literal "1280" rather than the size alias, so the model's
            // HorizontalSize has no effect on 720 output.
            return "1280" + " * " + standard.GetEnumAlias() + " / " + rate.GetEnumAlias();
        }

         /// <summary>
         /// This is the combined string that consumers read; it changes whenever any of the six
         /// observed model properties changes.
         /// </summary>
         public IReadOnlyReactiveProperty<string> FormatAndTransmission { get; }

        public void Dispose()
        {
            // Disposing the collection ends every subscription to the model; without this call the
            // chains keep reacting to model changes.
            Disposable.Dispose();
        }


    }
}
