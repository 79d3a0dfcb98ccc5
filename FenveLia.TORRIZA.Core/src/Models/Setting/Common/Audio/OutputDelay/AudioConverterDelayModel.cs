/*
 * Mirrors the output delay settings of an audio output delay control as seven bindable properties.
 * Two are boolean flags for the embedded outputs. The other five are AesOutputDelay values for the
 * AES, option AES, slot B analog, option MADI and option Dante outputs. The constructor reads
 * nothing, so every field keeps its default until Refresh copies it from the control. Each setter
 * writes to the control only when its value actually changes.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.OutputDelay
{
    public class AudioConverterDelayModel : ModelBase<FenveLia.Processor.Torriza.AudioOutputDelay>
    {
        #region field

        private bool _embedded1;
        private bool _embedded2;
        private AesOutputDelay _aes;
        private AesOutputDelay _option;
        private AesOutputDelay _analogB;
        private AesOutputDelay _madi;
        private AesOutputDelay _dante;
        #endregion


        public AudioConverterDelayModel(FenveLia.Processor.Torriza.AudioOutputDelay control, ProcessorLines? index = null) :
            base(control, index)
        {
        }

        /// <summary>
        /// Uses the setters, so any value that differs from the cached one is also written back to
        /// the control, one member at a time in this order.
        /// </summary>
        public override void Refresh()
        {
            Embedded1 = Control.Emb1;
            Embedded2 = Control.Emb2;
            Aes = Control.Aes;
            Option = Control.OptionAes;
            AnalogB = Control.SlotBAnalog;
            Madi = Control.OptionMadi;
            Dante = Control.OptionDante;
        }

        public bool Embedded1
        {
            get => _embedded1;
            set { if (SetProperty(ref _embedded1, value)) { Control.Emb1 = value; } }
        }

        public bool Embedded2
        {
            get => _embedded2;
            set { if (SetProperty(ref _embedded2, value)) { Control.Emb2 = value; } }
        }

        public AesOutputDelay Aes
        {
            get => _aes;
            set { if (SetProperty(ref _aes, value)) { Control.Aes = value; } }
        }

        /// <summary>
        /// Option is paired with the control's OptionAes member, and AnalogB with SlotBAnalog.
        /// </summary>
        public AesOutputDelay Option
        {
            get => _option;
            set { if (SetProperty(ref _option, value)) { Control.OptionAes = value; } }
        }

        public AesOutputDelay AnalogB
        {
            get => _analogB;
            set { if (SetProperty(ref _analogB, value)) { Control.SlotBAnalog = value; } }
        }

        public AesOutputDelay Madi
        {
            get => _madi;
            set { if (SetProperty(ref _madi, value)) { Control.OptionMadi = value; } }
        }

        public AesOutputDelay Dante
        {
            get => _dante;
            set { if (SetProperty(ref _dante, value)) { Control.OptionDante = value; } }
        }
    }
}
