/*
 * Mirrors the three time code enable flags of the horizontal mux: Dvitc, Vitc and Ltc. Refresh
 * pulls them from the device, and each setter sends a changed flag back.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// TimeCodeMuxのモデル
    /// </summary>
    public class TimeCodeMuxModel : ModelBase<AncillaryHorizontalMux>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public TimeCodeMuxModel(AncillaryHorizontalMux control, ProcessorLines? index = default)
            : base(control, index)
        {
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Each flag is independent: changing one leaves the others as they are, and a value
            // equal to the cached one is not sent.
            Dvitc = Control.DVitcEnabled;
            Vitc = Control.VitcEnabled;
            Ltc = Control.LtcEnabled;
        }

        private bool _dvitc;

        public bool Dvitc
        {
            get => _dvitc;
            set
            {
                if (SetProperty(ref _dvitc, value)) Control.DVitcEnabled = value;
            }
        }

        private bool _vitc;

        public bool Vitc
        {
            get => _vitc;
            set
            {
                if (SetProperty(ref _vitc, value)) Control.VitcEnabled = value;
            }
        }

        private bool _ltc;

        public bool Ltc
        {
            get => _ltc;
            set
            {
                if (SetProperty(ref _ltc, value)) Control.LtcEnabled = value;
            }
        }
    }
}
