/*
 * Mirrors the unit's identity and timing settings: the main unit name, the two FS names, the
 * system format and the frame delay mode. Refresh pulls each value from the Parameter object. Each
 * setter caches the value and writes it back only when the cache changed and the device holds
 * something else.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Unit
{
    /// <summary>
    /// ユニット設定のモデル
    /// </summary>
    public class UnitSettingModel : ModelBase<Parameter>
    {

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public UnitSettingModel(Parameter control, ProcessorLines? index = default)
            : base(control, index)
        {
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Because the setters compare with the device, these assignments update the cache and
            // notify without writing the same value back.
            UnitName = Control.UnitName;
            // FsNames must hold at least two entries: index 0 is FS1 and index 1 is FS2.
            Fs1Name = Control.FsNames[0];
            Fs2Name = Control.FsNames[1];
            SystemMode = Control.UnitSetting.SystemMode;
            DelayMode = Control.UnitSetting.DelayMode;
        }

        private string _unitName;

        /// <summary>
        /// ユニット名（本体）
        /// </summary>
        public string UnitName
        {
            get => _unitName;
            set
            {
                // String == compares by content, so a name whose text already matches the device's
                // is not written again.
                if (SetProperty(ref _unitName, value) &&
                    !(Control.UnitName == value))
                    Control.UnitName = value;
            }
        }

        private string _fs1Name;

        /// <summary>
        /// FS1のユニット名
        /// </summary>
        public string Fs1Name
        {
            get => _fs1Name;
            set
            {
                if (SetProperty(ref _fs1Name, value) &&
                    !(Control.FsNames[0] == value))
                    Control.FsNames[0] = value;
            }
        }

        private string _fs2Name;

        /// <summary>
        /// FS2のユニット名
        /// </summary>
        public string Fs2Name
        {
            get => _fs2Name;
            set
            {
                if (SetProperty(ref _fs2Name, value) &&
                    !(Control.FsNames[1] == value))
                    Control.FsNames[1] = value;
            }
        }

        private SystemMode _systemMode;

        /// <summary>
        /// フォーマット
        /// </summary>
        public SystemMode SystemMode
        {
            get => _systemMode;
            set
            {
                // Enum values compare by value, the same rule the name setters use.
                if (SetProperty(ref _systemMode, value) &&
                    !(Control.UnitSetting.SystemMode == value))
                    Control.UnitSetting.SystemMode = value;
            }
        }

        private FrameDelayMode _delayMode;

        /// <summary>
        /// 映像遅延
        /// </summary>
        public FrameDelayMode DelayMode
        {
            get => _delayMode;
            set
            {
                if (SetProperty(ref _delayMode, value) &&
                    !(Control.UnitSetting.DelayMode == value))
                    Control.UnitSetting.DelayMode = value;
            }
        }
    }
}
