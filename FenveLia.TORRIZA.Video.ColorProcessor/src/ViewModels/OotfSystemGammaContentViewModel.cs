/*
 * Exposes the OOTF system gamma selector for one dynamic range converter and decides when its
 * adjustment detail may be edited. The combo box lists every OotfSystemGamma value under its alias
 * and keeps the selection synchronised with the model's OotfGamma in both directions. The enable
 * flag is derived from the EOTF and OETF OOTF modes, the converter mode, bypass, and the OOTF RGB
 * and adjustment settings. Each of these is observed with its current value pushed at
 * subscription.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    /// <summary>
    /// OOTF System Gamma コンテンツビューモデル
    /// </summary>
    public class OotfSystemGammaContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// OotfGamma
        /// </summary>
        public ComboBoxViewModel<OotfSystemGamma> OotfGamma { get; }

        /// <summary>
        /// OotfSystemGamma 有効判定
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabledAdjustmentDetail { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model"></param>
        public OotfSystemGammaContentViewModel(DynamicRangeConverterSettingModel model) : base()
        {
            this.OotfGamma = new ComboBoxViewModel<OotfSystemGamma>(
                EnumHelper.GetCollection<OotfSystemGamma>()
                    .Select(elem => new ComboBoxItemViewModel<OotfSystemGamma>()
                    {
                        Index = elem,
                        Display = EnumHelper.GetEnumAlias(elem),
                    }),
                model.ToReactivePropertyAsSynchronized(m => m.OotfGamma));

            var hdrMode = model.Ootf[HdrGammaFunction.Eotf]
                .ObserveProperty(m => m.Mode, true);
            var sdrMode = model.Ootf[HdrGammaFunction.Oetf]
                .ObserveProperty(m => m.Mode, true);
            // This is true only while the converter operates rather than bypasses, and at least
            // one of these holds: the EOTF OOTF mode is Disable, the OETF one is Disable, or the
            // converter runs in SDR. For example, an operating HDR converter with EOTF in Ootf and
            // OETF in InverseOotf gives false.
            var enbaled = Observable.CombineLatest(
                    hdrMode,
                    sdrMode,
                    model.ObserveProperty(m => m.Mode, true),
                    model.ObserveProperty(m => m.Bypass, true)
                        .Select(bypass => bypass == VideoOperateModes.Operate),
                    (i, o, mode, enabled) =>
                    {
                        return enabled == true &&
                        (
                            i == OotfMode.Disable ||
                            o == OotfMode.Disable ||
                            mode == DynamicRangeMode.SDR
                        );
                    })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
            // All four conditions must hold: RGB mode Adjustment, operating, the condition above
            // true, and OotfAdjust not Disable. A false from any one of them disables the detail,
            // and these subscriptions end when this object's Disposable is disposed.
            this.IsEnabledAdjustmentDetail = Observable.CombineLatest(
                    model.ObserveProperty(m => m.OotfRGBMode, true)
                        .Select(val => val == OotfRGB.Adjustment),
                    model.ObserveProperty(m => m.Bypass, true)
                        .Select(bypass => bypass == VideoOperateModes.Operate),
                    enbaled,
                    model.ObserveProperty(m => m.OotfAdjust, true)
                        .Select(val => val != OotfAdjustment.Disable),
                    (modeAdjustment, conversion, srLive, operation) =>
                    {
                        return modeAdjustment && conversion && srLive && operation;
                    }
                )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
        }
    }
}
