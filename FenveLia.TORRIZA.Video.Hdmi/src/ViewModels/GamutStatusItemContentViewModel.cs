/*
 * Turns one gamut status item into display text: a header from the item's Factor, and x and y
 * coordinates read as integers scaled by 1/50000 and formatted to five decimals. Whether values
 * are shown depends on the shared status model. The input side follows the InHdmiMeta detection
 * status, and the output side is hidden when the OutHdmiMeta output mode is Pass. When disabled, X
 * and Y read "---". Every subscription is added to Disposable, so disposing the view model stops
 * all updates.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using static FenveLia.TORRIZA.Enums.Status.HdmiMetadataDetection;
using static FenveLia.TORRIZA.Enums.Video.HdmiMetadataOutput;
using static FenveLia.TORRIZA.Core.Constants.HdmiMetadataGamutCategory;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    /// <summary>
    /// Gamut ステータスのコンテンツ
    /// </summary>
    public class GamutStatusItemContentViewModel : ViewModelBase
    {
        /// <summary>
        /// Multiplies by 2E-05, so a raw 50000 becomes 1.0 and 15635 becomes 0.3127.
        /// </summary>
        private static double Convert(int value)
        {
            // 1 / 50000
            return value * 2E-05;
        }

        /// <summary>
        /// Reverses the scaling; the int cast drops any fraction, so 0.5 maps back to 25000.
        /// </summary>
        private static int ConvertBack(double value)
        {
            return (int)(value * 50000);
        }

        /// <summary>
        /// コンテンツのヘッダー文
        /// </summary>
        public IReadOnlyReactiveProperty<string> Header { get; }

        /// <summary>
        /// x 値
        /// </summary>
        public IReadOnlyReactiveProperty<string> X { get; }

        /// <summary>
        /// y 値
        /// </summary>
        public IReadOnlyReactiveProperty<string> Y { get; }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="model">パケットデータ</param>
        /// <param name="isInput">Input の場合は true</param>
        public GamutStatusItemContentViewModel(HdmiMetadataGamutStatusItemModel model, bool isInput)
        {
            var inModel = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
            var outModel = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

            // True only while the input metadata status equals DetectedAndReceiving; any other
            // detection state counts as not enabled.
            var enabled =
                inModel
                    .ObserveProperty(m => m.Status)
                    .Select(val => val == DetectedAndReceiving)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            var outputMode =
                outModel
                    .ObserveProperty(m => m.Out)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            // CombineLatest re-evaluates on every change of detection or output mode. Input items
            // use only the detection flag and ignore the mode. Output items ignore detection and
            // are enabled unless the mode is Pass.
            var isEnabled0 =
                enabled
                    .CombineLatest(
                        outputMode,
                        (det, mode) =>
                        {
                            // Input 側は Detection
                            if(isInput)
                            {
                                return det;
                            }
                            // Output 側で Bypass なら、常に無効。
                            if(mode == Pass)
                            {
                                return false;
                            }

                            return true;
                        })
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            
            // An empty header is shown when Factor is None; otherwise the Factor value's own
            // string form is used.
            Header =
                model
                    .ObserveProperty(m => m.Factor)
                    .Select(val => val == None ? "" : $@"{val}")
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);

            // Keeps a double view of the model's integer X, converting with Convert on read and
            // ConvertBack on write.
            var xValue =
                model
                    .ToReactivePropertyAsSynchronized(
                        m => m.X,
                        val => Convert(val),
                        val => ConvertBack(val))
                    .AddTo(Disposable);

            var yValue =
                model
                    .ToReactivePropertyAsSynchronized(
                        m => m.Y,
                        val => Convert(val),
                        val => ConvertBack(val))
                    .AddTo(Disposable);

            // Recomputed whenever the coordinate or the enabled state changes, so toggling
            // detection or output mode switches between the number and "---".
            X = xValue.CombineLatest(isEnabled0, (val, en) => GetStatus(en, val)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            Y = yValue.CombineLatest(isEnabled0, (val, en) => GetStatus(en, val)).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // A raw X of 15635 while enabled gives 0.3127, shown as "0.31270"; while disabled it
            // gives "---" whatever the value.
            string GetStatus(bool enable, double value)
            {
                if(!enable)
                {
                    return "---";
                }

                return value.ToString("0.00000");
            }
        }
    }
}
