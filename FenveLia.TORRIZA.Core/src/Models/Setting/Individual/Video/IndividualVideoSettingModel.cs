/*
 * Builds the full per-line video setting tree from one VideoProcessor. For the line chosen by
 * Index, it takes that line's synchronizer, color processor, converter, frame delay and GUI
 * event-load block and wraps each one in its own sub-model. Several sub-models share one device
 * object: InputSource and Synchronizer both drive Synchronizers[Index], and ColorProcessor,
 * ProcessorSource and TestSignal all drive ColorProcessors[Index]. Refresh pulls current values
 * into every sub-model in a fixed order, and callers then read or change settings through the
 * exposed properties.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessorSource;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.FrameDelay;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.InputSource;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Synchronizer;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.TestSignal;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video
{
    /// <summary> 個別映像設定モデル </summary>
    public class IndividualVideoSettingModel : ModelBase<VideoProcessor>
    {
        #region コンストラクタ

        /// <summary> コンストラクタ </summary>
        /// <param name="control">映像プロセッサ</param>
        /// <param name="index">映像プロセッサライン</param>
        public IndividualVideoSettingModel(VideoProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
            // this.Index, not the raw index argument, picks the line in every array; when control
            // is null, the ?. operator hands null to the sub-model instead of failing on this
            // line.
            this.InputSource = new InputSourceSettingModel(control?.Synchronizers[(int)this.Index], index);
            this.ColorProcessor = new IndividualColorProcessorSettingModel(control?.ColorProcessors[(int)this.Index], index);
            this.ProcessorSource = new ColorProcessorSourceSettingModel(control?.ColorProcessors[(int)this.Index], index);
            this.Synchronizer = new IndividualSynchronizerSettingModel(control?.Synchronizers[(int)this.Index], index);
            // Unlike its siblings, TestSignal receives this.Index rather than the raw index
            // argument.
            this.TestSignal = new TestSignalSettingModel(control?.ColorProcessors[(int)this.Index], this.Index);
            this.Converter = new IndividualConverterSettingModel(control?.Converters[(int)this.Index], index);
            this.FrameDelay = new FrameDelaySettingModel(control?.FrameDelays[(int)this.Index], index);
            // The event-load block comes from Sys.Guis, a collection separate from the processor
            // arrays above, but it is chosen by the same Index.
            this.EventLoad = new ColorProcessorEventLoadMode(control?.Sys.Guis[(int)this.Index], index);
        }

        #endregion コンストラクタ

        #region 公開メソッド

        /// <summary> 更新 </summary>
        public override void Refresh()
        {
            // 各更新
            this.InputSource.Refresh();
            this.ColorProcessor.Refresh();
            this.ProcessorSource.Refresh();
            this.Synchronizer.Refresh();
            this.TestSignal.Refresh();
            this.Converter.Refresh();
            this.FrameDelay.Refresh();
            // EventLoad refreshes last and in turn refreshes all eight component models it holds.
            this.EventLoad.Refresh();
        }

        #endregion 公開メソッド

        #region プロパティ

        /// <summary> 入力のモデル </summary>
        public InputSourceSettingModel InputSource { get; }

        /// <summary> カラープロセッサのモデル </summary>
        public IndividualColorProcessorSettingModel ColorProcessor { get; }

        /// <summary> プロセッサのソースのモデル </summary>
        public ColorProcessorSourceSettingModel ProcessorSource { get; }

        /// <summary> シンクロナイザーのモデル </summary>
        public IndividualSynchronizerSettingModel Synchronizer { get; }

        /// <summary> テストシグナルのモデル </summary>
        public TestSignalSettingModel TestSignal { get; }

        /// <summary> コンバーターのモデル </summary>
        public IndividualConverterSettingModel Converter { get; }

        /// <summary> フレームディレイのモデル </summary>
        public FrameDelaySettingModel FrameDelay { get; }

        /// <summary> カラープロセッサのイベントロード </summary>
        public ColorProcessorEventLoadMode EventLoad { get; }

        #endregion プロパティ
    }
}
