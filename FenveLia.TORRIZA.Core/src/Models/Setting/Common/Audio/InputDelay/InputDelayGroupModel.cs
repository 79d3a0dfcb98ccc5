/*
 * Models one input-delay group of AudioInputDelayItem: a group master delay, an auto-tracking
 * choice, and one InputDelayItemModel per delay channel, numbered across all groups. Two private
 * values, the adjust selection and a 3-bit trigger counter, reach Control through RunDelaySet,
 * which sets the selection and then bumps the counter. Master treats 1 as its reset state, and
 * ResetMaster toggles between 1 and the last other value.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.InputDelay
{
    public class InputDelayGroupModel : ModelBase<AudioInputDelayItem>
    {
        private const int MasterInitValue = 1;
        private AutoTrackingDelay _autoTrackingDelay;
        private DelayAdjustSelect _delayAdjust;
        private int _delayTrigger;
        private int _masterUnityValue = MasterInitValue;
        /// <summary>
        /// Master starts at 1 to match MasterInitValue, so before Refresh the group already sits in
        /// the reset state.
        /// </summary>
        private int _master = MasterInitValue;

        public List<InputDelayItemModel> Channels { get; } = new List<InputDelayItemModel>();

        public InputDelayGroupModel(AudioInputDelayItem control, int groupNum, ProcessorLines? index = null) : base(
            control, index)
        {
            var chNum = control.DelayChannel.Count;
            DbgMsg = $"Input Delay Group Ch.{groupNum * chNum + 1} - {groupNum * 16 + chNum}";
            // Channel numbers are global across groups. With 16 channels per group, index 0 of
            // group 2 becomes channel 33.
            Channels.AddRange(Enumerable.Range(0, chNum).Select(
                i => new InputDelayItemModel(control.DelayChannel[i], groupNum * chNum + i + 1)));
        }

        private string DbgMsg { get; }

        public int Master
        {
            get => _master;
            set
            {
                if (SetProperty(ref _master, value))
                {
                    if (value != MasterInitValue)
                    {
                        _masterUnityValue = value;
                    }

                    Control.DelayMaster = value;
                }
            }
        }

        public AutoTrackingDelay AutoTrackingDelay
        {
            get => _autoTrackingDelay;
            set
            {
                if (SetProperty(ref _autoTrackingDelay, value))
                {
                    Control.DelayAutoTracking = value;
                }
            }
        }

        /// <summary>
        /// This property is write-only, with no getter; only RunDelaySet and Refresh assign it.
        /// </summary>
        private DelayAdjustSelect DelayAdjust
        {
            set
            {
                if (SetProperty(ref _delayAdjust, value))
                {
                    Control.AdjustSelect = value;
                }
            }
        }

        private int DelayTrigger
        {
            get => _delayTrigger;
            set
            {
                if (SetProperty(ref _delayTrigger, value))
                {
                    Control.MasterDelayAdjust = value;
                }
            }
        }

        public override void Refresh()
        {
            Master = Control.DelayMaster;
            AutoTrackingDelay = Control.DelayAutoTracking;
            DelayAdjust = Control.AdjustSelect;
            DelayTrigger = Control.MasterDelayAdjust;
            Channels.ForEach(item => item.Refresh());
        }

        /// <summary>
        /// With Master at 5, a reset sets 1 and keeps 5, and the next reset restores 5.
        /// </summary>
        public void ResetMaster() => Master = Master == MasterInitValue ? _masterUnityValue : MasterInitValue;

        public void RunDelaySet(DelayAdjustSelect sel)
        {
            DelayAdjust = sel;
            // The new counter value always differs from the previous one, so the setter's change
            // check passes and Control.MasterDelayAdjust is rewritten on every call. The selection
            // is written before the counter, and 7 wraps to 0.
            DelayTrigger = (DelayTrigger + 1) & 7; // 3bit幅内でカウントアップ
        }
    }
}
