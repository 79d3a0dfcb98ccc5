/*
 * Mirrors the test-tone and mute settings of AudioTestToneMute: three TestSignal choices for
 * Embedded1, Embedded2 and Other, plus one master mute flag. Each setter caches the value and
 * forwards it to Control only when SetProperty reports a change. Refresh reads the values back
 * through the same setters, starting with the mute flag and then the three signal selections.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap
{
    public class TestMuteModel : ModelBase<AudioTestToneMute>
    {
        private TestSignal _embedded1;
        private TestSignal _embedded2;
        private TestSignal _other;
        /// <summary>
        /// Backs AllMute, which maps to Control.MasterMuteEnabled rather than to any of the three
        /// per-source test signals.
        /// </summary>
        private bool _allMute;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TestMuteModel(AudioTestToneMute control, ProcessorLines? index = null) : base(control, index)
        {
        }

        /// <summary>
        /// Embedded1
        /// </summary>
        public TestSignal Embedded1
        {
            get => _embedded1;
            set
            {
                if (SetProperty(ref _embedded1, value))
                {
                    Control.TestSignalEmb1 = value;
                }
            }
        }

        /// <summary>
        /// Embedded2
        /// </summary>
        public TestSignal Embedded2
        {
            get => _embedded2;
            set
            {
                if (SetProperty(ref _embedded2, value))
                {
                    Control.TestSignalEmb2 = value;
                }
            }
        }

        /// <summary>
        /// その他
        /// </summary>
        public TestSignal Other
        {
            get => _other;
            set
            {
                if (SetProperty(ref _other, value))
                {
                    Control.TestSignalOther = value;
                }
            }
        }

        /// <summary>
        /// ALL
        /// </summary>
        public bool AllMute
        {
            get => _allMute;
            set
            {
                // Changing AllMute leaves Embedded1, Embedded2 and Other untouched; each of them
                // keeps its own value and setter.
                if (SetProperty(ref _allMute, value))
                {
                    Control.MasterMuteEnabled = value;
                }
            }
        }

        /// <summary>
        /// 表示をデバイスの状態に合わせる
        /// </summary>
        public override void Refresh()
        {
            AllMute = Control.MasterMuteEnabled;
            Embedded1 = Control.TestSignalEmb1;
            Embedded2 = Control.TestSignalEmb2;
            Other = Control.TestSignalOther;
        }
    }
}
