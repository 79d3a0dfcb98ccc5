/*
 * Wraps one analog output channel. The constructor stores its zero-based ChannelId and a debug
 * label, and Refresh copies AnalogStatus from Control into Status, which is read-only from outside
 * the class.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// アナログ音声出力チャンネルのステータス
    /// </summary>
    public class OutputAnalogChannelStatusModel : ModelBase<AudioOutputStatusAnalog>
    {
        public OutputAnalogChannelStatusModel(AudioOutputStatusAnalog control, int channel, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            this.ChannelId = channel;
            this.DbgMsg = dbgMsg;
        }

        public override void Refresh()
        {
            // Until this first runs, Status holds the default AnalogAudioOutputStatus value,
            // because the constructor reads nothing from the control.
            this.Status = this.Control.AnalogStatus;
        }

        private string DbgMsg { get; }

        /// <summary> チャンネル番号（0始まり） </summary>
        public int ChannelId { get; }

        private AnalogAudioOutputStatus _status;
        public AnalogAudioOutputStatus Status
        {
            get { return this._status; }
            private set { this.SetProperty(ref this._status, value); }
        }
    }
}
