/*
 * Exposes two MADI output settings stored as adjacent 16-bit words of a MADI control block: the
 * output mode at byte 138 and the channel selection at byte 140. Getters read the block directly,
 * and setters pass the address and the enum value to CoreParameter.SetValue.
 */
using System;

namespace FenveLia.Processor.Torriza
{
    /// <summary>
    /// Madiのオーディオの出力先に関する設定を行います
    /// </summary>
    public sealed class AudioMadiOutSettings
    {
        CoreParameter core_;
        unsafe TORRIZA_96MADI_CTL_V2* param_ ;

        internal unsafe AudioMadiOutSettings(CoreParameter core, TORRIZA_96MADI_CTL_V2 *param)
        {
            core_ = core;
            param_ = param;
        }

        /// <summary>
        /// Madiのオーディオの出力設定を取得、設定します。
        /// </summary>
        public unsafe TORRIZA.Enums.Audio.MadiOutputMode Mode
        {
            // The unsigned word is cast to int before conversion, so the raw value passed in
            // ranges from 0 to 65535.
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.MadiOutputMode>((int)*(UInt16*)((byte*)param_ + 138)); }
            set { core_.SetValue((UInt16*)((byte*)param_ + 138), value); }
        }

        /// <summary>
        /// Madiのオーディオの出力チャンネル選択を取得、設定します。
        /// </summary>
        public unsafe TORRIZA.Enums.Audio.MadiOutputSelect SelectChannel
        {
            get { return Helper.Int32ToEnum<TORRIZA.Enums.Audio.MadiOutputSelect>((int)*(UInt16*)((byte*)param_ + 140)); }
            set { core_.SetValue((UInt16*)((byte*)param_ + 140), value); }
        }
    }
}
