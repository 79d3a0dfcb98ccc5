/*
 * Groups the per-processor color processing setting models under one ColorProcess control object
 * and refreshes them together. The constructor builds one child model per section, each wrapping
 * the matching part of Control (or Control itself) together with the processor line index. Refresh
 * asks each child to reload from its own control object, then reads the split mode. Split follows
 * the same pattern as the child properties and writes Control.SplitMode only when SetProperty
 * returns true.
 */
using System;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// IndividualカラープロセッサのIndividual用情報保持クラス。
    /// </summary>
    public class IndividualColorProcessorSettingModel : ModelBase<ColorProcess>
    {
        /// <summary>
        /// 分割方法。
        /// </summary>
        private SplitMode _split;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control">制御クラス。</param>
        /// <param name="index">プロセッサのインデックス。</param>
        public IndividualColorProcessorSettingModel(ColorProcess control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Children are created once and exposed through get-only properties, so callers share
            // one instance per section. The null-conditional accesses let construction proceed
            // with a null Control by passing null to those children.
            ProcessAmp = new ProcessAmpSettingModel(Control, index);
            YCbCrClip = new YCbCrClipSettingModel(Control?.VideoClip, index);
            AreaMarker = new AreaMarkerSettingModel(Control?.Marker, Index);
            DynamicRangeConverter = new DynamicRangeConverterSettingModel(Control?.DynamicRangeConversion, index);
            ColorSpaceConverter = new ColorSpaceConverterSettingModel(Control, index);
            ColorCorrector = new ColorCorrectorSettingModel(Control, index);
            Knee = new KneeClipSettingModel(Control?.KneeClip, index);
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            // Children are refreshed before Split, which reads Control.SplitMode directly, so this
            // step needs a non-null Control.
            ProcessAmp.Refresh();
            YCbCrClip.Refresh();
            AreaMarker.Refresh();
            DynamicRangeConverter.Refresh();
            ColorSpaceConverter.Refresh();
            ColorCorrector.Refresh();
            Knee.Refresh();
            Split = Control.SplitMode;
        }

        /// <summary>
        /// ProcessAmp設定
        /// </summary>
        public ProcessAmpSettingModel ProcessAmp { get; }

        /// <summary>
        /// YCbCrClipの設定。
        /// </summary>
        public YCbCrClipSettingModel YCbCrClip { get; }

        /// <summary>
        /// Kneeの設定。
        /// </summary>
        public KneeClipSettingModel Knee { get; }

        /// <summary>
        /// エリアマーカ設定情報。
        /// </summary>
        public AreaMarkerSettingModel AreaMarker { get; }

        /// <summary>
        /// ダイナミックレンジ変換設定情報。
        /// </summary>
        public DynamicRangeConverterSettingModel DynamicRangeConverter { get; }

        /// <summary>
        /// 色領域相互変換設定情報。
        /// </summary>
        public ColorSpaceConverterSettingModel ColorSpaceConverter { get; }

        /// <summary>
        /// カラー補正設定情報。
        /// </summary>
        public ColorCorrectorSettingModel ColorCorrector { get; }

        /// <summary>
        /// 分割方法。
        /// </summary>
        public SplitMode Split
        {
            get { return _split; }
            set
            {
                if (SetProperty(ref _split, value))
                {
                    Control.SplitMode = value;
                }
            }
        }
    }
}
