/*
 * Mirrors sample rate converter settings with one item per channel pair. SampleRateConvertModel
 * creates AudioConstants.PairChannelMux items from the first entries of the control list, so the
 * list must hold at least that many. Refresh copies each converter's SR into its item's Rate.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Src
{
    public class SampleRateConvertItemModel: ModelBase<AudioSamplingRateConverter>
    {
        #region field

        private SamplingRate _rate;
        private bool _enabled;
        #endregion

        #region constructor
        /// <summary>
        /// num is the 0-based pair index, stored as ChannelNum.
        /// </summary>
        public SampleRateConvertItemModel(AudioSamplingRateConverter control, int num, string dbgMsg, ProcessorLines? index = null) : 
            base(control, index)
        {
            DbgMsg = dbgMsg;
            ChannelNum = num;
        }

        #endregion

        #region public method
        public override void Refresh()
        {
            Rate = Control.SR;
        }
        #endregion

        #region property
        private string DbgMsg { get; }
        public int ChannelNum { get; }
        public SamplingRate Rate
        {
            get => _rate;
            set { if (SetProperty(ref _rate, value)) { Control.SR = value; } }
        }

        /// <summary>
        /// Enabled is never read from or written to the control; only callers change it.
        /// </summary>
        public bool Enabled {
            get => _enabled;
            set => SetProperty(ref _enabled, value);
        }
        #endregion
    }

    public class SampleRateConvertModel : ModelBase<IReadOnlyList<AudioSamplingRateConverter>>
    {
        public SampleRateConvertModel(IReadOnlyList<AudioSamplingRateConverter> control, ProcessorLines? index = null) : 
            base(control, index)
        {
            // The label shows channels i * 2 + 1 and i * 2 + 2, right-aligned to width 2. For
            // example, i 3 gives "SRC:Ch. 7/ 8".
            Rates = new List<SampleRateConvertItemModel>(
                Enumerable.Select(Enumerable.Range(0, AudioConstants.PairChannelMux), 
                    i=>
                        new SampleRateConvertItemModel(control[i], i, $"SRC:Ch.{i * 2 + 1,2}/{i * 2 + 2,2}")));
        }

        public List<SampleRateConvertItemModel> Rates { get; }

        public override void Refresh()
        {
            Rates.ForEach(item => item.Refresh());
        }
    }
}
