/*
 * Reports whether LTC timecode is detected, together with the raw timecode value, and copies both
 * from Control on every Refresh.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// LTC入力のタイムコードステータス
    /// </summary>
    public class LtcInputTimeCodeStatusModel : ModelBase<TimeCodeStatus>
    {
        public LtcInputTimeCodeStatusModel(TimeCodeStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            Detect = Control.Detection;
            TimeCode = Control.TimeCode;
        }

        private bool _detect;
        public bool Detect
        {
            get => _detect;
            private set => SetProperty(ref _detect, value);
        }

        /// <summary>
        /// Kept as the raw uint from Control. No conversion or validation happens here, and the
        /// value is copied even when Detect is false.
        /// </summary>
        private uint _timeCode;
        public uint TimeCode
        {
            get => _timeCode;
            private set => SetProperty(ref _timeCode, value);
        }
    }
}
