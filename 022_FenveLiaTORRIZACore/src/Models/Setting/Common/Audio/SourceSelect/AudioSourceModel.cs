using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect
{
    /// <summary>
    /// One source selector. Ch is its 0-based position, and the start source depends on that
    /// position.
    /// </summary>
    public class AudioSourceItemModel: ModelBase<AudioSourceSelect>
    {
        #region constructor
        public AudioSourceItemModel(AudioSourceSelect control, int init, ProcessorLines? index = null) : base(control, index)
        {
            _source =  Initialize(init);
            Ch = init;
        }
        #endregion

        #region public method

        public override void Refresh()
        {
            Source = Control.Source;
        }

        /// <summary>
        /// Positions 0 to 7 each get a fixed start source. Any other position keeps EMBEDDED1.
        /// </summary>
        private AudioSource Initialize(int init)
        {
            var ret = AudioSource.EMBEDDED1;
            switch (init)
            {
                case 0:
                    ret = AudioSource.EMBEDDED1;
                    break;
                case 1:
                    ret = AudioSource.EMBEDDED2;
                    break;
                case 2:
                    ret = AudioSource.AES_AUDIO_3_4;
                    break;
                case 3:
                    ret = AudioSource.AES_AUDIO_5_6;
                    break;
                case 4:
                    ret = AudioSource.OPTION_EMBEDDED1;
                    break;
                case 5:
                    ret = AudioSource.OPTION_EMBEDDED2;
                    break;
                case 6:
                    ret = AudioSource.OPTION_AES_AUDIO_3_4;
                    break;
                case 7:
                    ret = AudioSource.OPTION_AES_AUDIO_5_6;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Raises a change notification for Source even when its value is unchanged, so bound views
        /// re-read it.
        /// </summary>
        public void RaiseSourcePropertyChanged()
        {
            RaisePropertyChanged(nameof(Source));
        }
        #endregion

        #region property
        private AudioSource _source;
        public AudioSource Source
        {
            get => _source;
            set { if (SetProperty(ref _source, value)) { Control.Source = value; } }
        }

        private int _ch;
        public int Ch
        {
            get => _ch;
            set => SetProperty(ref _ch, value);
        }
        #endregion
    }

    /// <summary>
    /// Holds one item per selector in control. It also builds a flat table of display names, four
    /// per AudioSource value.
    /// </summary>
    public class AudioSourceModel : ModelBase<IReadOnlyList<AudioSourceSelect>>
    {
        public AudioSourceModel(IReadOnlyList<AudioSourceSelect> control, ProcessorLines? index = null) :
            base(control, index)
        {
            Sources = new List<AudioSourceItemModel>(
                Enumerable.Select(Enumerable.Range(0, control.Count), i => 
                    new AudioSourceItemModel(control[i], i)));
            SourceDetailedNames = new List<string>();
            ((AudioSource[])global::System.Enum.GetValues(typeof(AudioSource))).Cast<AudioSource>().ForEach(value =>
            {
                // Every AudioSource value needs an entry in the name dictionary, otherwise the
                // indexer throws during construction.
                var nameObject = NameDictionary.GetAudioSourceDictionary()[value];

                Enumerable.Range(0, 4).ForEach(val =>
                {
                    SourceDetailedNames.Add($"({nameObject.GetName()} In. Ch.{nameObject.GetNumber(val)})");
                });
            });
        }

        public List<AudioSourceItemModel> Sources { get; }

        private List<string> SourceDetailedNames { get; }

        /// <summary>
        /// The val argument selects one of the four names in a block and must be 0 to 3. For an
        /// enum, GetHashCode returns its underlying integer value.
        /// </summary>
        public string GetSourceDetailedName(AudioSource source, int val)
        {
            switch (source)
            {
                case AudioSource.EMBEDDED1:
                case AudioSource.EMBEDDED2:
                case AudioSource.AES_AUDIO_3_4:
                case AudioSource.AES_AUDIO_5_6:
                    // The index is value * 4 + val. For example, value 3 with val 2 gives slot 14.
                    return SourceDetailedNames[source.GetHashCode() * 4+ val];
                case AudioSource.OPTION_ANALOG_1_8:
                case AudioSource.OPTION_DANTE_1_32:
                case AudioSource.OPTION_EMBEDDED1:
                case AudioSource.OPTION_EMBEDDED2:
                case AudioSource.OPTION_MADI_1_32:
                case AudioSource.OPTION_MADI_33_64:
                case AudioSource.OPTION_AES_AUDIO_3_4:
                case AudioSource.OPTION_AES_AUDIO_5_6:
                case AudioSource.UPSTREAM:
                    // Subtracting 4 moves the index back by four blocks, which is 16 slots. For
                    // example, value 6 with val 1 gives (6 - 4) * 4 + 1 = 9.
                    return SourceDetailedNames[(source.GetHashCode() - 4) * 4 + val];
                case AudioSource.OPTION_DANTE_33_64:
                case AudioSource.OPTION_DANTE_65_96:
                case AudioSource.OPTION_DANTE_97_128:
                case AudioSource.OPTION_MADI_65_96:
                case AudioSource.OPTION_MADI_97_128:
                case AudioSource.OPTION_SDI_1_16_H1H2:
                case AudioSource.OPTION_SDI_1_16_H3H4:
                case AudioSource.OPTION_SDI_17_32_H1H2:
                case AudioSource.OPTION_SDI_17_32_H3H4:
                case AudioSource.OPTION_SDI_33_48_H1H2:
                case AudioSource.OPTION_SDI_33_48_H3H4:
                case AudioSource.OPTION_SDI_49_64_H1H2:
                case AudioSource.OPTION_SDI_49_64_H3H4:
                // Any value between OPTION_DANTE_33_64 and CARD_VIDEO_F1_EMBEDDED_1_4 is also
                // handled by the offset-5 rule.
                case AudioSource other when other > AudioSource.OPTION_DANTE_33_64 && other < AudioSource.CARD_VIDEO_F1_EMBEDDED_1_4:
                    // Offset 5 moves the index back by 20 slots. For example, value 10 with val 0
                    // gives (10 - 5) * 4 = 20.
                    return SourceDetailedNames[(source.GetHashCode() - 5) * 4 + val];
                case AudioSource.CARD_VIDEO_F1_EMBEDDED_1_4:
                case AudioSource.CARD_VIDEO_F1_EMBEDDED_5_8:
                case AudioSource.CARD_VIDEO_F1_EMBEDDED_9_12:
                case AudioSource.CARD_VIDEO_F1_EMBEDDED_13_16:
                case AudioSource.CARD_VIDEO_F2_EMBEDDED_1_4:
                case AudioSource.CARD_VIDEO_F2_EMBEDDED_5_8:
                case AudioSource.CARD_VIDEO_F2_EMBEDDED_9_12:
                case AudioSource.CARD_VIDEO_F2_EMBEDDED_13_16:
                    return SourceDetailedNames[(source.GetHashCode() - 5) * 4 + val];
                default:
                    // Any value not listed above falls back to the first name in the table.
                    return SourceDetailedNames[0];
            }
        }

        public override void Refresh()
        {
            Sources.ForEach(item => item.Refresh());
        }
    }
}
