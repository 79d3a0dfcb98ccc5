/*
 * Wraps the unit's additional output delays in seven DelayTimeSpanModel children: FS1, FS2, AES,
 * option AES, analog, MADI and Dante. Each child gets its own delay from the control and a label
 * string. Refresh updates the children in the order they were built, and this class caches no
 * values of its own.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// 音声出力の追加遅延ステータス
    /// </summary>
    public class AudioOutputDelayStatusModel : ModelBase<AudioOutputDelayStatus>
    {
        public AudioOutputDelayStatusModel(AudioOutputDelayStatus control, ProcessorLines? index = null)
            : base(control, index)
        {
            Fs1AddDelay = new DelayTimeSpanModel(control.Fs1AdditionalDelay, "FS1 Add Delay");
            Fs2AddDelay = new DelayTimeSpanModel(control.Fs2AdditionalDelay, "FS2 Add Delay");
            AesAddDelay = new DelayTimeSpanModel(control.AesAdditionalDelay, "AES Add Delay");
            OptAesAddDelay = new DelayTimeSpanModel(control.OptAesAdditionalDelay, "Option AES Add Delay");
            // Only element 0 of AnalogAdditionalDelay is modelled, under the Analog B label.
            AnaBAddDelay = new DelayTimeSpanModel(control.AnalogAdditionalDelay[0], "Analog B Add Delay");
            MadiAddDelay = new DelayTimeSpanModel(control.MadiAdditionalDelay, "MADI Add Delay");
            DanteAddDelay = new DelayTimeSpanModel(control.DanteAdditionalDelay, "Dante Add Delay");
        }

        /// <summary>
        /// Each child reads its own delay from the control, so this method only passes the refresh
        /// on to the seven children.
        /// </summary>
        public override void Refresh()
        {
            Fs1AddDelay.Refresh();
            Fs2AddDelay.Refresh();
            AesAddDelay.Refresh();
            OptAesAddDelay.Refresh();
            AnaBAddDelay.Refresh();
            MadiAddDelay.Refresh();
            DanteAddDelay.Refresh();
        }

        public DelayTimeSpanModel Fs1AddDelay { get; }
        public DelayTimeSpanModel Fs2AddDelay { get; }
        public DelayTimeSpanModel AesAddDelay { get; }
        public DelayTimeSpanModel OptAesAddDelay { get; }
        public DelayTimeSpanModel AnaBAddDelay { get; }
        public DelayTimeSpanModel MadiAddDelay { get; }
        public DelayTimeSpanModel DanteAddDelay { get; }
    }
}
