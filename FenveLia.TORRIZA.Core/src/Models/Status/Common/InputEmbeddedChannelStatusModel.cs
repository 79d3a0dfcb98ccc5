/*
 * Wraps one embedded audio input channel. The constructor stores its zero-based ChannelId and a
 * debug label, and Refresh copies EmbStatus from Control into Status, whose setter is private.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// エンベデッド音声入力チャンネルのステータス
    /// </summary>
    public class InputEmbeddedChannelStatusModel : ModelBase<AudioInputStatusEmbedded>
    {
        public InputEmbeddedChannelStatusModel(AudioInputStatusEmbedded control, int channel, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            this.ChannelId = channel;
            this.DbgMsg = dbgMsg;
        }

        public override void Refresh()
        {
            // Nothing is read at construction, so Status stays at the default InputEmbeddedStatus
            // value until the first call to this method.
            this.Status = this.Control.EmbStatus;
        }

        private string DbgMsg { get; }

        /// <summary> チャンネル番号（0始まり） </summary>
        public int ChannelId { get; }

        private InputEmbeddedStatus _status;
        public InputEmbeddedStatus Status
        {
            get { return this._status; }
            private set { this.SetProperty(ref this._status, value); }
        }
    }
}
