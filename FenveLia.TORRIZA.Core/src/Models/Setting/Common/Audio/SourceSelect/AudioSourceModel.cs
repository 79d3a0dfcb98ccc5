/*
 * Models source selection over a list of audio source select controls and turns source values into
 * display labels. AudioSourceModel creates one AudioSourceItemModel per control. Each item's
 * position sets its Ch and its starting source before any Refresh. The constructor also builds a
 * flat label table with four labels per AudioSource value, taken in the enum's value order.
 * GetSourceDetailedName maps a source and a channel offset into that table, and Refresh copies
 * each control's Source into its item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect
{
    public class AudioSourceItemModel: ModelBase<AudioSourceSelect>
    {
        #region constructor
        /// <summary>
        /// _source is set through the field, so the control is not written here. Ch goes through
        /// its setter.
        /// </summary>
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
        /// Positions 0 to 7 start on input groups 1 to 8 (FS 1 then FS 2). Any other position
        /// keeps the first FS 1 group.
        /// </summary>
        private AudioSource Initialize(int init)
        {
            var ret = AudioSource.Fs1Group01;
            switch (init)
            {
                case 0:
                    ret = AudioSource.Fs1Group01;
                    break;
                case 1:
                    ret = AudioSource.Fs1Group02;
                    break;
                case 2:
                    ret = AudioSource.Fs1Group03;
                    break;
                case 3:
                    ret = AudioSource.Fs1Group04;
                    break;
                case 4:
                    ret = AudioSource.Fs2Group01;
                    break;
                case 5:
                    ret = AudioSource.Fs2Group02;
                    break;
                case 6:
                    ret = AudioSource.Fs2Group03;
                    break;
                case 7:
                    ret = AudioSource.Fs2Group04;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Raises a change notice for Source without touching the value or the control.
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
        /// <summary>
        /// Holds the position given at construction and is never written to the control.
        /// </summary>
        public int Ch
        {
            get => _ch;
            set => SetProperty(ref _ch, value);
        }
        #endregion
    }

    public class AudioSourceModel : ModelBase<IReadOnlyList<AudioSourceSelect>>
    {
        public AudioSourceModel(IReadOnlyList<AudioSourceSelect> control, ProcessorLines? index = null) :
            base(control, index)
        {
            // One item per control, in list order; the index given to this model is not passed to
            // the items.
            Sources = new List<AudioSourceItemModel>(
                Enumerable.Select(Enumerable.Range(0, control.Count), i => 
                    new AudioSourceItemModel(control[i], i)));
            // Labels are appended in blocks of four, with channel offsets 0 to 3, so the block for
            // the k-th enum value starts at k * 4.
            SourceDetailedNames = new List<string>();
            ((AudioSource[])global::System.Enum.GetValues(typeof(AudioSource))).Cast<AudioSource>().ForEach(value =>
            {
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
        /// An enum's GetHashCode returns its underlying value, which serves as the block number;
        /// val 0 to 3 picks a label within the block.
        /// </summary>
        public string GetSourceDetailedName(AudioSource source, int val)
        {
            switch (source)
            {
                // Up to Fs1Group04 the value is the block number itself. For example, value 2 with
                // val 3 gives 2 * 4 + 3 = 11.
                case AudioSource other when other <= AudioSource.Fs1Group04:
                    return SourceDetailedNames[source.GetHashCode() * 4+ val];
                case AudioSource other when other <= AudioSource.Option03:
                    // Values 4 to 7 are unused, so subtracting 4 moves the index back by four
                    // blocks, which is 16 slots. For example, value 8 with val 1 gives
                    // (8 - 4) * 4 + 1 = 17.
                    return SourceDetailedNames[(source.GetHashCode() - 4) * 4 + val];
                case AudioSource other when other >= AudioSource.Madi01:
                    // Value 17 is unused as well, so offset 5 moves the index back by 20 slots.
                    // For example, value 18 with val 0 gives (18 - 5) * 4 = 52.
                    return SourceDetailedNames[(source.GetHashCode() - 5) * 4 + val];
                // Any source that matches no case above gets the first label in the table.
                default:
                    return SourceDetailedNames[0];
            }
        }

        /// <summary>
        /// Each item reloads its Source from its own control, in list order.
        /// </summary>
        public override void Refresh()
        {
            Sources.ForEach(item => item.Refresh());
        }
    }
}
