/*
 * Wraps the processor's audio input settings in bindable models. Each class holds one control
 * object through ModelBase and mirrors selected control values in backing fields. A setter writes
 * to the control only when its SetProperty call returns true. AudioInputModel is the root: its
 * constructor builds the FS1 and FS2 embedded inputs, the AES input and the option inputs, and
 * these build per-channel polarity, hysteresis, terminal, level, gain and demux models from the
 * control's lists. Refresh walks the same tree from parent to child and pulls each control value
 * through the property setters. No constructor here reads a mirrored value, so properties hold
 * their field defaults until Refresh is first called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using FenveLia.Processor.Torriza;

using Do = FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input
{
    /// <summary>
    /// アナログIN設定
    /// </summary>
    public class AnalogInModel : ModelBase<AudioAnalogInSettings>
    {
        /// <summary>
        /// Builds the child models once from the control's lists, so their counts match those lists
        /// at construction time. The optional line index goes only to the base, not to the
        /// children.
        /// </summary>
        public AnalogInModel(AudioAnalogInSettings control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Builds one level model per entry in control.Levels, with no line index. The debug
            // text is 1-based, so entry 0 is tagged "In Level1" and entry 3 is tagged "In Level4".
            this.Levels = new List<AnalogLevelItemModel>(Enumerable.Range(0, control.Levels.Count)
                .Select<int, AnalogLevelItemModel>(i => new AnalogLevelItemModel(control.Levels[i], index: null, dbgMsg: $"In Level{i + 1}")));
            // Each polarity model gets its 0-based list position, which AudioPolarityModel turns
            // into a 1-based channel number. All of them share the "Option" tag, the same tag the
            // gain group gets.
            this.Polarities =new List<AudioPolarityModel>(Enumerable.Range(0, control.Polarities.Count)
                .Select<int, AudioPolarityModel>(i => new AudioPolarityModel(control.Polarities[i], i, "Option")));

            Gain = new GainGroupModel(control.Gain, "Option");
        }

        /// <summary>
        /// Pulls the impedance first, then has each polarity, level and gain child re-read its own
        /// control. The child lists are built only in the constructor, so Refresh neither adds nor
        /// removes children if the control's lists change size later.
        /// </summary>
        public override void Refresh()
        {
            this.Impedance = this.Control.Impedance;
            this.Polarities.ForEach(item => item.Refresh());
            this.Levels.ForEach(item => item.Refresh());
            this.Gain.Refresh();
        }

        public List<AudioPolarityModel> Polarities { get; }

        public List<AnalogLevelItemModel> Levels { get; }


        /// <summary>
        /// インピーダンス
        /// </summary>
        Do.AnalogAudioTerminal _impedance;
        /// <summary>
        /// Forwards a new value to Control.Impedance only when SetProperty returns true. Assigning
        /// the value already held therefore leaves the control untouched, and this includes the
        /// assignment made during Refresh.
        /// </summary>
        public Do.AnalogAudioTerminal Impedance
        {
            get => this._impedance;
            set
            {
                if (this.SetProperty(ref this._impedance, value))
                {
                    this.Control.Impedance = value;
                }
            }
        }
        public GainGroupModel Gain { get; }
    }

    /// <summary>
    /// AES入力設定
    /// </summary>
    public class AesInModel : ModelBase<AudioAesInOutSettings>
    {
        /// <summary>
        /// Builds polarity, hysteresis and terminal models from the three control lists, each
        /// tagged "AES" and given its 0-based position. No line index reaches the children, and
        /// AudioInputModel passes none to this model either.
        /// </summary>
        public AesInModel(AudioAesInOutSettings control, ProcessorLines? index = null)
            : base(control, index)
        {

            this.Polarities = new List<AudioPolarityModel>(Enumerable.Range(0, control.Polarities.Count)
                .Select<int, AudioPolarityModel>(i => new AudioPolarityModel(control.Polarities[i], i, "AES")));

            this.Hysteresises = new List<HysteresisModel>(Enumerable.Range(0, control.Hysteresises.Count)
                .Select<int, HysteresisModel>(i => new HysteresisModel(control.Hysteresises[i], i, "AES")));

            this.Terminals = new List<AesTerminalModel>(Enumerable.Range(0, control.AesTerminalSettings.Count)
                .Select<int, AesTerminalModel>(i => new AesTerminalModel(control.AesTerminalSettings[i], i, "AES")));
        }

        /// <summary>
        /// Refreshes polarities, then hysteresis settings, then terminals. Each child pulls its own
        /// value from its own control object.
        /// </summary>
        public override void Refresh()
        {
            this.Polarities.ForEach(item => item.Refresh());
            this.Hysteresises.ForEach(item => item.Refresh());
            this.Terminals.ForEach(item => item.Refresh());
        }

        public List<AudioPolarityModel> Polarities { get; }

        public List<HysteresisModel> Hysteresises { get; }

        public List<AesTerminalModel> Terminals { get; }
    }

    /// <summary>
    /// AESターミナル設定
    /// </summary>
    public class AesTerminalModel : ModelBase<AudioAesTerminalSetting>
    {
        /// <summary>
        /// Keeps the 0-based position as given, while the polarity and hysteresis models store
        /// position plus one.
        /// </summary>
        int ChNum { get; }

        string DbgMsg { get; }

        Do.AesTerminalIO _terminalIO;
        /// <summary>
        /// Writes to Control.TerminalIO only when SetProperty returns true, so Refresh re-assigning
        /// the control's own value causes no extra write.
        /// </summary>
        public Do.AesTerminalIO TerminalIO
        {
            get => this._terminalIO;
            set
            {
                if (this.SetProperty(ref this._terminalIO, value))
                {
                    this.Control.TerminalIO = value;
                }
            }
        }

        public AesTerminalModel(AudioAesTerminalSetting control, int chNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            this.ChNum = chNum;
            this.DbgMsg = dbgMsg;
        }

        /// <summary>
        /// Returns "1/2/3/4" for position 0 and "5/6/7/8" for any other value, including negative
        /// or larger ones.
        /// </summary>
        static string TerminalName(int chNum) => chNum == 0 ? "1/2/3/4" : "5/6/7/8";

        public override void Refresh()
        {
            this.TerminalIO = this.Control.TerminalIO;
        }
    }


    /// <summary>
    /// Embedded IN 設定
    /// HDとFS1/FS2
    /// </summary>
    public class EmbeddedInModel : ModelBase<AudioFsInputSettings>
    {
        public AudioDemuxModel Demux { get; }

        public List<AudioPolarityModel> Polarities { get; }

        /// <summary>
        /// Unlike the other input models, passes its own line index to the demux model. It uses
        /// index.GetEnumAlias() as the polarity tag, so the FS1 and FS2 polarities get tags derived
        /// from different indexes. The polarity models themselves receive no index.
        /// </summary>
        public EmbeddedInModel(AudioFsInputSettings control, ProcessorLines? index = null)
            : base(control, index)
        {
            this.Demux = new AudioDemuxModel(control.Demux, index);
            this.Polarities = new List<AudioPolarityModel>(Enumerable.Range(0, control.Polarities.Count)
                .Select<int, AudioPolarityModel>(i => new AudioPolarityModel(control.Polarities[i], i, index.GetEnumAlias())));
        }

        /// <summary>
        /// Refreshes the demux settings before the per-channel polarities.
        /// </summary>
        public override void Refresh()
        {
            this.Demux.Refresh();
            this.Polarities.ForEach(item => item.Refresh());
        }
    }

    /// <summary>
    /// Mirrors one channel's polarity. ChNum is 1-based, so list position 0 becomes channel 1.
    /// </summary>
    public class AudioPolarityModel : ModelBase<AudioPolarity>
    {
        int ChNum { get; }

        string DbgMsg { get; }

        Do.Polarity _polarity;

        public AudioPolarityModel(AudioPolarity control, int chNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            this.ChNum = chNum + 1;
            this.DbgMsg = dbgMsg;
        }

        public override void Refresh()
        {
            Polarity = this.Control.Polarity;
        }

        /// <summary>
        /// 極性
        /// </summary>
        public Do.Polarity Polarity
        {
            get => this._polarity;
            set
            {
                if (this.SetProperty(ref this._polarity, value))
                {
                    // Reached only when SetProperty returns true, so the control is written only
                    // on a change.
                    this.Control.Polarity = value;
                }
            }
        }
    }


    /// <summary>
    /// Audio Input(全体）
    /// </summary>
    public class AudioInputModel : ModelBase<AudioProcessor>
    {
        /// <summary>
        /// The embedded dictionary has exactly two keys, FS1 and FS2, and each embedded model is
        /// told its own line. Aes and Option are created without an index, and Option wraps the
        /// same AudioProcessor as this model rather than a sub-object.
        /// </summary>
        public AudioInputModel(AudioProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
            this.Embeddeds = new Dictionary<ProcessorLines, EmbeddedInModel>() {
                { ProcessorLines.FS1, new EmbeddedInModel(control.Fs1Input, ProcessorLines.FS1) },
                { ProcessorLines.FS2, new EmbeddedInModel(control.Fs2Input, ProcessorLines.FS2) },
            };

            this.Aes = new AesInModel(control.AesInOut);

            this.Option = new OptionInModel(control);
        }

        public override void Refresh()
        {
            // Refreshes both embedded inputs first, then the AES input, then the option inputs.
            this.Embeddeds.ForEach(item => item.Value.Refresh());
            this.Aes.Refresh();
            this.Option.Refresh();
        }


        public Dictionary<ProcessorLines, EmbeddedInModel> Embeddeds { get; }

        public AesInModel Aes { get; }

        public OptionInModel Option { get; }
    }

    /// <summary>
    /// Mirrors one channel's hysteresis. The Hysteresis property maps to the control member Hyst,
    /// and ChNum is the 0-based position plus one.
    /// </summary>
    public class HysteresisModel : ModelBase<AudioHysteresis>
    {
        int ChNum { get; }
        string DbgMsg { get; }

        Do.Hysteresis _hysteresis;
        public Do.Hysteresis Hysteresis
        {
            get => this._hysteresis;
            set
            {
                if (this.SetProperty(ref this._hysteresis, value))
                {
                    this.Control.Hyst = value;
                }
            }
        }

        public HysteresisModel(AudioHysteresis control, int chNum, string dbgMsg, ProcessorLines? index = null)
            : base(control, index)
        {
            this.ChNum = chNum + 1;
            this.DbgMsg = dbgMsg;
        }


        public override void Refresh()
        {
            // Goes through the setter, so Control.Hyst is written back only when SetProperty
            // returns true.
            this.Hysteresis = this.Control.Hyst;
        }
    }

    /// <summary>
    /// オプションAES IN
    /// </summary>
    public class OptionAesInModel : ModelBase<AudioOptionAesInSettings>
    {
        /// <summary>
        /// Built the same way as AesInModel, but on the option AES settings and with every child
        /// tagged "Option" instead of "AES".
        /// </summary>
        public OptionAesInModel(AudioOptionAesInSettings control, ProcessorLines? index = null)
        : base(control, index)
        {
            this.Polarities = new List<AudioPolarityModel>(Enumerable.Range(0, control.Polarities.Count)
                .Select<int, AudioPolarityModel>(i => new AudioPolarityModel(control.Polarities[i], i, "Option")));

            this.Hysteresises = new List<HysteresisModel>(Enumerable.Range(0, control.Hysteresises.Count)
                .Select<int, HysteresisModel>(i => new HysteresisModel(control.Hysteresises[i], i, "Option")));

            this.Terminals = new List<AesTerminalModel>(Enumerable.Range(0, control.AesTerminalSettings.Count)
                .Select<int, AesTerminalModel>(i => new AesTerminalModel(control.AesTerminalSettings[i], i, "Option")));
        }

        public override void Refresh()
        {
            this.Polarities.ForEach(item => item.Refresh());
            this.Hysteresises.ForEach(item => item.Refresh());
            this.Terminals.ForEach(item => item.Refresh());
        }

        public List<AudioPolarityModel> Polarities { get; }

        public List<HysteresisModel> Hysteresises { get; }

        public List<AesTerminalModel> Terminals { get; }
    }

    /// <summary>
    /// オプション入力
    /// </summary>
    public class OptionInModel : ModelBase<AudioProcessor>
    {
        /// <summary>
        /// Reads control.OptionAesIn and element 0 of control.AnalogIn, which is exposed as
        /// AnalogB. AnalogIn must hold at least one entry, or this constructor throws while
        /// indexing.
        /// </summary>
        public OptionInModel(AudioProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
            this.Aes = new OptionAesInModel(control.OptionAesIn);
            this.AnalogB = new AnalogInModel(control.AnalogIn[0]);
        }

        public OptionAesInModel Aes { get; }

        public AnalogInModel AnalogB { get; }

        /// <summary>
        /// Refreshes the option AES input before analog B.
        /// </summary>
        public override void Refresh()
        {
            this.Aes.Refresh();
            this.AnalogB.Refresh();
        }
    }


    /// <summary>
    /// Mirrors four demux controls. GroupAlignment maps to GroupAlignmentEnabled and AudioClock
    /// maps to DemuxClock, while ErrorSensing and ErrorFade keep the control's names.
    /// </summary>
    public class AudioDemuxModel : ModelBase<AudioDemux>
    {
        public AudioDemuxModel(AudioDemux control, ProcessorLines? index = null)
            : base(control, index)
        {
        }

        public override void Refresh()
        {
            // Pulls the four values in declaration order. Each one is written back to the control
            // only when its SetProperty returns true.
            this.GroupAlignment = this.Control.GroupAlignmentEnabled;
            this.AudioClock = this.Control.DemuxClock;
            this.ErrorSensing = this.Control.ErrorSensing;
            this.ErrorFade = this.Control.ErrorFade;
        }

        #region プロパティ

        /// <summary>
        /// グループalign
        /// </summary>
        bool _groupAlignment;
        public bool GroupAlignment
        {
            get => this._groupAlignment;
            set
            {
                if (this.SetProperty(ref this._groupAlignment, value))
                {
                    this.Control.GroupAlignmentEnabled = value;
                }
            }
        }

        /// <summary>
        /// オーディオクロック
        /// </summary>
        Do.HdSdiDemuxAudioClock _audioClock;
        public Do.HdSdiDemuxAudioClock AudioClock
        {
            get => this._audioClock;
            set
            {
                if (this.SetProperty(ref this._audioClock, value))
                {
                    this.Control.DemuxClock = value;
                }
            }
        }

        /// <summary>
        /// エラーセンシング
        /// </summary>
        Do.AudioErrorSensing _errorSensing;
        public Do.AudioErrorSensing ErrorSensing
        {
            get => this._errorSensing;
            set
            {
                if (this.SetProperty(ref this._errorSensing, value))
                {
                    this.Control.ErrorSensing = value;
                }
            }
        }

        /// <summary>
        /// エラーフェード
        /// </summary>
        bool _errorFade;
        public bool ErrorFade
        {
            get => this._errorFade;
            set
            {
                if (this.SetProperty(ref this._errorFade, value))
                {
                    this.Control.ErrorFade = value;
                }
            }
        }

        #endregion
    }
}
