/*
 * Models one gain group: a master gain and mute for the group, plus one GainItemModel per entry of
 * control.Channels. Master remembers the last nonzero value it was given, so MasterReset can
 * toggle between zero and that value. Refresh pulls Master and Mute from Control and then
 * refreshes every channel.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain
{
    /// <summary>
    /// GAINグループモデル
    /// </summary>
    public class GainGroupModel : ModelBase<AudioGainItem>
    {
        /// <summary>
        /// Zero marks the reset state. _masterUnityValue starts at zero, so a reset before any
        /// nonzero Master has been set leaves Master at zero.
        /// </summary>
        private const int MasterInitValue = 0;
        private int _masterUnityValue = MasterInitValue;
        private int _master;
        private bool _mute;

        public GainGroupModel(AudioGainItem control, string dbgMsg, int groupNum = 0,
            ProcessorLines? index = null) : base(control, index)
        {
            DbgMsg = dbgMsg;
            // groupNum offsets each channel's index so that numbering continues across groups.
            // With groupNum 8 and four channels, the channels are numbered 9 to 12.
            Gains = new List<GainItemModel>(Enumerable.Range(0, control.Channels.Count).Select(i =>
                new GainItemModel(control.Channels[i], dbgMsg, i + groupNum)));
        }

        /// <summary>
        /// デバッグメッセージ
        /// </summary>
        private string DbgMsg { get; }

        /// <summary>
        /// マスター
        /// </summary>
        public int Master
        {
            get => _master;
            set
            {
                if (SetProperty(ref _master, value))
                {
                    // A zero is not remembered, so the stored value survives a reset to zero.
                    if (_master != MasterInitValue)
                    {
                        _masterUnityValue = value;
                    }

                    Control.Master = value;
                }
            }
        }

        /// <summary>
        /// MUTE
        /// </summary>
        public bool Mute
        {
            get => _mute;
            set
            {
                if (SetProperty(ref _mute, value))
                {
                    Control.MasterMuteEnabled = value;
                }
            }
        }

        /// <summary>
        /// ゲインリスト
        /// </summary>
        public List<GainItemModel> Gains { get; }

        /// <summary>
        /// マスターリセット
        /// </summary>
        public void MasterReset()
        {
            // Toggles the master: with Master at -6 it goes to 0 and -6 is kept; a second call
            // restores -6.
            Master = Master == MasterInitValue ? _masterUnityValue : MasterInitValue;
        }

        public override void Refresh()
        {
            Master = Control.Master;
            Mute = Control.MasterMuteEnabled;
            Gains.ForEach(item => item.Refresh());
        }
    }
}
