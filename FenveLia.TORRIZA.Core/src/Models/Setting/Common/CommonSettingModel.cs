/*
 * Groups the common page settings into seven child models. Each child is bound to its own part of
 * one Parameter object, and all of them can be reloaded on demand. The constructor gives each
 * child only the branch it edits: the video system block, the audio process, the unit settings,
 * the GPI block, the video process and its option block. The unit model gets the whole Parameter.
 * Refresh forwards to every child in a fixed order and keeps no state of its own.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Ancillary;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Gpi;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Network;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Slot;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Unit;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common
{
    /// <summary>
    /// 共通ページのモデル
    /// </summary>
    public class CommonSettingModel : ModelBase<Parameter>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public CommonSettingModel(Parameter control, ProcessorLines? index = default)
            : base(control, index)
        {
            // Children are built once here and exposed through get-only properties, so anything
            // bound to them keeps the same instances across refreshes.
            Video = new CommonVideoSettingModel(control?.VideoProcess.Sys);
            Audio = new CommonAudioSettingModel(control?.AudioProcess);
            Network = new NetworkModel(control?.UnitSetting);
            Gpi = new CommonGpiSettingModel(control?.Gpi);
            // Unit takes the whole Parameter because it reads the unit name, the FS names and the
            // unit settings from separate branches of it.
            Unit = new UnitSettingModel(control);
            Ancillary = new CommonAncillarySettingModel(control?.VideoProcess);
            SlotOption = new SlotOptionSettingModel(control?.VideoProcess.Opt);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Each child reloads its own properties from the branch it was given in the
            // constructor.
            Video.Refresh();
            Audio.Refresh();
            Network.Refresh();
            Gpi.Refresh();
            Unit.Refresh();
            Ancillary.Refresh();
            SlotOption.Refresh();
        }

        #region プロパティ

        /// <summary>
        /// 映像共通パラメータのモデル
        /// </summary>
        public CommonVideoSettingModel Video { get; }

        /// <summary>
        /// 音声共通パラメータのモデル
        /// </summary>
        public CommonAudioSettingModel Audio { get; }

        /// <summary>
        /// ネットワーク設定のモデル
        /// </summary>
        public NetworkModel Network { get; }

        /// <summary>
        /// GPI共通パラメータのモデル
        /// </summary>
        public CommonGpiSettingModel Gpi { get; }

        /// <summary>
        /// ユニット設定のモデル
        /// </summary>
        public UnitSettingModel Unit { get; }

        /// <summary>
        /// アンシラリーデータ共通パラメータのモデル
        /// </summary>
        public CommonAncillarySettingModel Ancillary { get; }

        /// <summary>
        /// SLOT OPTION共通パラメータのモデル
        /// </summary>
        public SlotOptionSettingModel SlotOption { get; }
        #endregion
    }
}
