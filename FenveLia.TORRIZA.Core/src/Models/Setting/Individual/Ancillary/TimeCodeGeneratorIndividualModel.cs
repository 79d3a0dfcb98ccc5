/*
 * Mirrors one time code generator component: source, behaviour on source loss, start switch, frame
 * adjust, the edit time fields and drop frame. Refresh pulls every field from the device, and each
 * setter forwards a value only when it changed. Adjust remembers its last non-zero value, so
 * AdjustReset can toggle between zero and that value. Reset and Preset are private counters that
 * the Run methods step, so the device sees a new value each time.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// TimeCodeGeneratorのモデル
    /// </summary>
    public class TimeCodeGeneratorIndividualModel : ModelBase<AncillaryTimeCodeComponent>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="id">コンポーネントID</param>
        /// <param name="index">プロセッサパス番号</param>
        public TimeCodeGeneratorIndividualModel(
            AncillaryTimeCodeComponent control,
            int id,
            ProcessorLines? index = default
        )
            : base(control, index)
        {
            Id = id;
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Refresh also passes Adjust through its setter, so a non-zero adjust read from the
            // device becomes the value AdjustReset restores.
            Source = Control.Source;
            Loss = Control.LossMode;
            Switch = Control.Start;
            Adjust = Control.FrameAdjust;
            Reset = Control.Reset;
            Preset = Control.Preset;
            Hour = Control.EditHH;
            Minute = Control.EditMM;
            Second = Control.EditSS;
            Frame = Control.EditFF;
            DropFrame = Control.DropFrameOn;
        }

        /// <summary>
        /// Adjustのリセットを行います
        /// </summary>
        public void AdjustReset() => Adjust = (Adjust == AdjustInitValue) ? _adjustUnityValue : AdjustInitValue;

        /// <summary>
        /// ResetのRUNを行います
        /// </summary>
        public void RunReset() => Reset = (Reset + 1) & 7;

        /// <summary>
        /// PresetのRUNを行います
        /// </summary>
        public void RunPreset() => Preset = (Preset + 1) & 7;

        private int Id { get; }

        private TimeCodeSource _source;

        public TimeCodeSource Source
        {
            get => _source;
            set
            {
                if (SetProperty(ref _source, value)) Control.Source = value;
            }
        }

        private TimeCodeSourceLossMode _loss;

        public TimeCodeSourceLossMode Loss
        {
            get => _loss;
            set
            {
                if (SetProperty(ref _loss, value)) Control.LossMode = value;
            }
        }

        private TimeCodeToggleSwitch _switch;

        public TimeCodeToggleSwitch Switch
        {
            get => _switch;
            set
            {
                if (SetProperty(ref _switch, value)) Control.Start = value;
            }
        }

        /// <summary>
        /// AdjustReset toggles against this value: from 0 it restores the last non-zero adjust, and
        /// from anything else it goes to 0. E.g. set 3, reset gives 0, reset again gives 3. If no
        /// non-zero value was ever set, the remembered value is 0 and a reset leaves Adjust at 0.
        /// </summary>
        private const int AdjustInitValue = 0;

        private int _adjustUnityValue;

        private int _adjust;

        public int Adjust
        {
            get => _adjust;
            set
            {
                if (SetProperty(ref _adjust, value))
                {
                    // Zero is not remembered, so toggling to 0 keeps the earlier value for the
                    // next reset.
                    if (value != AdjustInitValue) _adjustUnityValue = value;
                    Control.FrameAdjust = value;
                }
            }
        }

        private int _reset;

        /// <summary>
        /// RunReset steps this counter as (Reset + 1) &amp; 7, so it cycles through 0 to 7 and
        /// wraps, e.g. 7 becomes 0. Every step differs from the last, so each run writes a new
        /// value to Control.Reset.
        /// </summary>
        private int Reset
        {
            get => _reset;
            set
            {
                if (SetProperty(ref _reset, value)) Control.Reset = value;
            }
        }

        private int _preset;

        /// <summary>
        /// Preset steps the same way through RunPreset and is reloaded from the device on Refresh,
        /// so counting resumes from the device's value.
        /// </summary>
        private int Preset
        {
            get => _preset;
            set
            {
                if (SetProperty(ref _preset, value)) Control.Preset = value;
            }
        }

        private int _hour;

        public int Hour
        {
            get => _hour;
            set
            {
                // The edit fields are forwarded as given, with no range check on hours, minutes,
                // seconds or frames.
                if (SetProperty(ref _hour, value)) Control.EditHH = value;
            }
        }

        private int _minute;

        public int Minute
        {
            get => _minute;
            set
            {
                if (SetProperty(ref _minute, value)) Control.EditMM = value;
            }
        }

        private int _second;

        public int Second
        {
            get => _second;
            set
            {
                if (SetProperty(ref _second, value)) Control.EditSS = value;
            }
        }

        private int _frame;

        public int Frame
        {
            get => _frame;
            set
            {
                if (SetProperty(ref _frame, value)) Control.EditFF = value;
            }
        }

        private bool _dropFrame;

        public bool DropFrame
        {
            get => _dropFrame;
            set
            {
                if (SetProperty(ref _dropFrame, value)) Control.DropFrameOn = value;
            }
        }
    }
}
