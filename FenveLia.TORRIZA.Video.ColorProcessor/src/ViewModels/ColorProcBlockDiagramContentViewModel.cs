/*
 * Derives read-only boolean flags for the color processor block diagram from the individual
 * setting model, each recomputed whenever a property it watches changes. The constructor watches
 * the knee, YCbCr clip and dynamic range converter sub-models, and registers every subscription
 * with Disposable so that disposing the view model stops them all.
 */
using System.Reactive.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class ColorProcBlockDiagramContentViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColorProcBlockDiagramContentViewModel(IndividualColorProcessorSettingModel model)
        {
            var clip = model.Knee;

            var whiteClip = clip.ObserveProperty(m => m.WhiteClipEnable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var blackClip = clip.ObserveProperty(m => m.BlackClipEnable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Reduces ClipMode to a single flag that is true only for ClipMode.Y, so the combiner
            // below only has to switch on a boolean.
            var yMode = clip.ObserveProperty(m => m.ClipMode).Select(val => val == ClipMode.Y).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var saturationEnable = clip.ObserveProperty(m => m.SaturationEnable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // The result is true when the white or the black clip is enabled. Saturation is only
            // checked in Y mode and only together with white, so saturation on its own gives
            // false; for example, white false, black false and saturation true yields false in
            // both modes.
            KneeEnable = whiteClip.CombineLatest(blackClip, yMode, saturationEnable, (white, black, y, saturation) =>
            {
                if (y)
                    return white || black || (saturation && white);
                else
                    return white || black;
            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            YCbCrEnable = model.YCbCrClip.ObserveProperty(m => m.Enable).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var dynamicRange = model.DynamicRangeConverter;

            // CombineLatest waits for both sources to emit, and ObserveProperty pushes the current
            // value on subscribe, so the flag has a value right away and follows later changes to
            // either property.
            InputGammaActive = dynamicRange.ObserveProperty(m => m.Bypass).CombineLatest(dynamicRange.ObserveProperty(m => m.InputGammaCurve), GammaActive).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            OutputGammaActive = dynamicRange.ObserveProperty(m => m.Bypass).CombineLatest(dynamicRange.ObserveProperty(m => m.OutputGammaCurve), GammaActive).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Unlike the gamma flags, this one depends only on the operate mode and ignores the
            // gamma curves.
            LutDynamicRangeActive = dynamicRange.ObserveProperty(m => m.Bypass).Select(val => val == VideoOperateModes.Operate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Gamma is treated as inactive in bypass and, otherwise, active for any curve except
        /// Linear; for example, Operate with Linear gives false.
        /// </summary>
        private bool GammaActive(VideoOperateModes mode,GammaCurveIO gamma)
        {
            if (mode == VideoOperateModes.Bypass)
                return false;

            return gamma != GammaCurveIO.Linear;
        }

        /// <summary>
        ///  Knee Enable
        /// </summary>
        public IReadOnlyReactiveProperty<bool> KneeEnable { get; }

        /// <summary>
        /// YCbCrClip Enable
        /// </summary>
        public IReadOnlyReactiveProperty<bool> YCbCrEnable { get; }

        /// <summary>
        /// Input Gamma
        /// </summary>
        public IReadOnlyReactiveProperty<bool> InputGammaActive { get; }

        /// <summary>
        /// ｏutput Gamma
        /// </summary>
        public IReadOnlyReactiveProperty<bool> OutputGammaActive { get; }

        /// <summary>
        /// LUT DynamicRange Active
        /// </summary>
        public IReadOnlyReactiveProperty<bool> LutDynamicRangeActive { get; }

    }
}
