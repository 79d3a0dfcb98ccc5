/*
 * Models for system-wide audio settings: the Dante transmit clock, the analog silence detection
 * time and level, and the general reference level, grade, bit resolution and digital silence
 * detection. Each property keeps a backing field and writes to its control only when SetProperty
 * returns true. Refresh pulls every value from the control through those setters. Several fields
 * start from explicit initial values, which the getters return until Refresh runs, because no
 * constructor here writes them to the control.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

using Do = FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.System
{
    public class DanteAudioSystemModel : ModelBase<AudioDanteSystemSettings>
    {
        public DanteAudioSystemModel(AudioDanteSystemSettings control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // Goes through the setter, so Control.TransmitClock is written back only when
            // SetProperty returns true.
            this.TransmitClock = this.Control.TransmitClock;
        }

        /// <summary>
        /// TX コードクロック 基準信号
        /// </summary>
        Do.DanteTransmitClock _transmitClock;
        public Do.DanteTransmitClock TransmitClock
        {
            get => this._transmitClock;
            set
            {
                if (this.SetProperty(ref this._transmitClock, value))
                {
                    this.Control.TransmitClock = value;
                }
            }
        }
    }

    public class AnalogAudioSystemModel : ModelBase<AudioAnalogSystemSettings>
    {
        public AnalogAudioSystemModel(AudioAnalogSystemSettings control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // Pulls the time, then the level. The model names map to the control members
            // SilenceDetectTime and SilenceDetectLevel.
            this.SilenceDetectionTime = this.Control.SilenceDetectTime;
            this.SilenceDetectionLevel = this.Control.SilenceDetectLevel;
        }

        /// <summary>
        /// サイレンス検出時間
        /// </summary>
        int _silenceDetectionTime = 2;
        /// <summary>
        /// Starts at 2 rather than 0 and reads 2 until Refresh copies the control's value in. The
        /// setter forwards any int without a range check.
        /// </summary>
        public int SilenceDetectionTime
        {
            get => this._silenceDetectionTime;
            set
            {
                if (this.SetProperty(ref this._silenceDetectionTime, value))
                {
                    this.Control.SilenceDetectTime = value;
                }
            }
        }

        /// <summary>
        /// レベル検出
        /// </summary>
        Do.AnalogSilenceDetectionLevel _silenceDetectionLevel = (Do.AnalogSilenceDetectionLevel)3;
        /// <summary>
        /// Starts as the enum value cast from 3, which holds until Refresh. If the control also
        /// holds that value, SetProperty sees no change and nothing is written back.
        /// </summary>
        public Do.AnalogSilenceDetectionLevel SilenceDetectionLevel
        {
            get => this._silenceDetectionLevel;
            set
            {
                if (this.SetProperty(ref this._silenceDetectionLevel, value))
                {
                    this.Control.SilenceDetectLevel = value;
                }
            }
        }
    }

    public class AudioSystemModel : ModelBase<AudioSystem>
    {
        public AudioSystemModel(AudioSystem control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // Pulls five values in this order. SilenceDetectionTime reads Control.SilenceTime and
            // SilenceDetectionLevel reads Control.DigitalSilenceLevel, which differ from the
            // control members the analog model uses.
            this.ReferenceLevel = this.Control.ReferenceLevel;
            this.Grade = this.Control.Grade;
            this.Resolution = this.Control.Resolution;
            this.SilenceDetectionTime = this.Control.SilenceTime;
            this.SilenceDetectionLevel = this.Control.DigitalSilenceLevel;
        }

        /// <summary>
        /// 基準レベル
        /// </summary>
        Do.ReferenceLevel _referenceLevel = (Do.ReferenceLevel)1;
        /// <summary>
        /// Starts as the enum value cast from 1 and reads that until Refresh or a caller sets it.
        /// </summary>
        public Do.ReferenceLevel ReferenceLevel
        {
            get => this._referenceLevel;
            set
            {
                if (this.SetProperty(ref this._referenceLevel, value))
                {
                    this.Control.ReferenceLevel = value;
                }
            }
        }

        /// <summary>
        /// GRADE
        /// </summary>
        Do.Grade _grade;
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value until Refresh.
        /// </summary>
        public Do.Grade Grade
        {
            get => this._grade;
            set
            {
                if (this.SetProperty(ref this._grade, value))
                {
                    this.Control.Grade = value;
                }
            }
        }

        /// <summary>
        /// オーディオビット数
        /// </summary>
        Do.ResolutionBit _resolution;
        /// <summary>
        /// Also starts at the enum's zero value. A change is forwarded to Control.Resolution only
        /// when SetProperty returns true.
        /// </summary>
        public Do.ResolutionBit Resolution
        {
            get => this._resolution;
            set
            {
                if (this.SetProperty(ref this._resolution, value))
                {
                    this.Control.Resolution = value;
                }
            }
        }

        /// <summary>
        /// サイレンス検出時間
        /// </summary>
        int _silenceDetectionTime = 2;
        /// <summary>
        /// Starts at 2, as in the analog model, but maps to Control.SilenceTime. Any int is
        /// forwarded unchecked.
        /// </summary>
        public int SilenceDetectionTime
        {
            get => this._silenceDetectionTime;
            set
            {
                if (this.SetProperty(ref this._silenceDetectionTime, value))
                {
                    this.Control.SilenceTime = value;
                }
            }
        }

        /// <summary>
        /// レベル検出
        /// </summary>
        Do.SilenceDetectionLevel _silenceDetectionLevel = (Do.SilenceDetectionLevel)3;
        /// <summary>
        /// Starts as the enum value cast from 3 and is forwarded to Control.DigitalSilenceLevel,
        /// not to a member with the property's own name.
        /// </summary>
        public Do.SilenceDetectionLevel SilenceDetectionLevel
        {
            get => this._silenceDetectionLevel;
            set
            {
                if (this.SetProperty(ref this._silenceDetectionLevel, value))
                {
                    this.Control.DigitalSilenceLevel = value;
                }
            }
        }
    }
}
