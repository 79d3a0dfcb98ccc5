/*
 * Wraps one AES output channel. The constructor stores its zero-based ChannelId and a debug label,
 * and Refresh copies AesStatus from Control into Status, whose setter is private.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// AES音声出力チャンネルのステータス
    /// </summary>
    public class OutputAesChannelStatusModel : ModelBase<AudioOutputStatusAes>
    {
        public OutputAesChannelStatusModel(AudioOutputStatusAes control, int channel, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            this.ChannelId = channel;
            this.DbgMsg = dbgMsg;
        }

        public override void Refresh()
        {
            // No value is read at construction, so Status holds the default OutputAesStatus value
            // until this method runs for the first time.
            this.Status = this.Control.AesStatus;
        }

        private string DbgMsg { get; }

        /// <summary> チャンネル番号（0始まり） </summary>
        public int ChannelId { get; }

        private OutputAesStatus _status;
        public OutputAesStatus Status
        {
            get { return this._status; }
            private set { this.SetProperty(ref this._status, value); }
        }
    }
}
