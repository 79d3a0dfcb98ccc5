/*
 * Holds one InputDelayGroupModel per entry of control.InputDelays, numbered by its position, plus
 * two delay status values for FS1 and FS2. Refresh updates every group first and then copies the
 * two status values from Control. The status properties have private setters and never write to
 * Control.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.InputDelay
{
    /// <summary>
    /// INPUT DELAYモデル
    /// </summary>
    public class InputDelayModel : ModelBase<AudioInputDelay>
    {
        private int _fs1Delay;
        private int _fs2Delay;

        /// <summary>
        /// グループリスト
        /// </summary>
        public List<InputDelayGroupModel> Groups { get; } = new List<InputDelayGroupModel>();

        public InputDelayModel(AudioInputDelay control, ProcessorLines? index = null) : base(control, index)
        {
            // The group index i drives the channel numbering inside each group, so the list order
            // must match the order of control.InputDelays.
            Groups.AddRange(
                Enumerable.Range(0, control.InputDelays.Count).Select(i =>
                    new InputDelayGroupModel(control.InputDelays[i], i)));
        }

        /// <summary>
        /// Fs1遅延
        /// </summary>
        public int Fs1Delay
        {
            get => _fs1Delay;
            private set => SetProperty(ref _fs1Delay, value);
        }

        /// <summary>
        /// FS2遅延
        /// </summary>
        public int Fs2Delay
        {
            get => _fs2Delay;
            private set => SetProperty(ref _fs2Delay, value);
        }

        public override void Refresh()
        {
            Groups.ForEach(item => { item.Refresh(); });
            Fs1Delay = Control.FS1DelayStatus;
            Fs2Delay = Control.FS2DelayStatus;
        }
    }
}
