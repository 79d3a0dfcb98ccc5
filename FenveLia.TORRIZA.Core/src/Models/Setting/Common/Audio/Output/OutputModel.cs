/*
 * Models for the audio output settings. They cover the MADI output mode and channel selection, the
 * analog output levels and impedance match, and OptionOutModel, which groups analog B and MADI
 * from one AudioProcessor. Each setter forwards a value to its control only when SetProperty
 * returns true. Refresh pulls control values back through the setters, with each parent refreshing
 * its children.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums;
using FenveLia.Processor.Torriza;

using Do = FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output
{
    public class MadiOutModel : ModelBase<AudioMadiOutSettings>
    {
        public MadiOutModel(AudioMadiOutSettings control, ProcessorLines? index = null)
            : base(control, index)
        {
        }


        public override void Refresh()
        {
            // OutputMode maps to the control's Mode and OutputSelect maps to SelectChannel. The
            // mode is pulled first.
            this.OutputMode = this.Control.Mode;
            this.OutputSelect = this.Control.SelectChannel;
        }

        #region プロパティ

        /// <summary>
        /// 出力モード
        /// </summary>
        Do.MadiOutputMode _mode;
        public Do.MadiOutputMode OutputMode
        {
            get => this._mode;
            set
            {
                if (this.SetProperty(ref this._mode, value))
                {
                    this.Control.Mode = value;
                }
            }
        }

        /// <summary>
        /// 出力セレクト
        /// </summary>
        Do.MadiOutputSelect _select;
        public Do.MadiOutputSelect OutputSelect
        {
            get => this._select;
            set
            {
                if (this.SetProperty(ref this._select, value))
                {
                    this.Control.SelectChannel = value;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// アナログ出力
    /// </summary>
    public class AnalogOutModel : ModelBase<AudioAnalogOutSettings>
    {
        public AnalogOutModel(AudioAnalogOutSettings control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Builds one level model per control level, with no line index. The debug text is
            // 1-based, so the first entry is tagged "Out Level1".
            this.Levels = new List<AnalogLevelItemModel>(Enumerable.Range(0, control.Levels.Count)
                .Select<int, AnalogLevelItemModel>(i => new AnalogLevelItemModel(control.Levels[i], index: null, dbgMsg: $"Out Level{i + 1}")));
        }

        /// <summary>
        /// Refreshes the levels before the impedance match, the reverse of AnalogInModel, which
        /// reads its impedance first.
        /// </summary>
        public override void Refresh()
        {
            this.Levels.ForEach(item => item.Refresh());
            this.ImpedanceMatch = this.Control.ImpedanceMatch;
        }

        public List<AnalogLevelItemModel> Levels { get; }

        Do.AnalogAudioTerminal _impedanceMatch;
        /// <summary>
        /// Forwards to Control.ImpedanceMatch only when SetProperty returns true.
        /// </summary>
        public Do.AnalogAudioTerminal ImpedanceMatch
        {
            get => this._impedanceMatch;
            set
            {
                if (this.SetProperty(ref this._impedanceMatch, value))
                {
                    this.Control.ImpedanceMatch = value;
                }
            }
        }
    }

    public class OptionOutModel : ModelBase<AudioProcessor>
    {
        public OptionOutModel(AudioProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
            // Only element 0 of AnalogOut is wrapped, so that collection must hold at least one
            // entry or construction throws.
            this.AnalogB = new AnalogOutModel(control.AnalogOut[0]); // B のみ

            this.Madi = new MadiOutModel(control.MadiOut);
        }

        public AnalogOutModel AnalogB { get; }

        public MadiOutModel Madi { get; }

        /// <summary>
        /// Refreshes analog B before MADI. Each child pulls from its own control object.
        /// </summary>
        public override void Refresh()
        {
            this.AnalogB.Refresh();
            this.Madi.Refresh();
        }
    }
}
