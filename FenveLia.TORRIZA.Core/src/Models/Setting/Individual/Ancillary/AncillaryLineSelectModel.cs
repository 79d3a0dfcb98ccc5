/*
 * Mirrors a user-packet-lines control with one enum line choice per video format: 525, 625, 720p,
 * 1080i, 1080p, and 1080p level A and level B. Each setter stores the value and, only when it
 * changed, assigns the matching control property of the same name. Edits from the UI therefore
 * reach the control at once. Refresh pulls all seven values from the control through those same
 * setters. The initializer defaults stand until the first Refresh overwrites them. Level A uses
 * the 1080p enum and level B uses the 1080i enum, so their lists of choices can differ.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using Prism.Mvvm;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// アンシラリ個別設定 AncillaryUserPacketLinesのモデルクラス
    /// </summary>
    public class AncillaryLineSelectModel : ModelBase<Processor.Torriza.AncillaryUserPacketLines>
    {
        /// <summary>
        /// 525
        /// </summary>
        private UserPacketLineFor525 _line525 = UserPacketLineFor525.Line12;
        /// <summary>
        /// 625
        /// </summary>
        private UserPacketLineFor625 _line625 = UserPacketLineFor625.Line8;
        /// <summary>
        /// 720p
        /// </summary>
        private UserPacketLineFor720p _line720p = UserPacketLineFor720p.Line9;
        /// <summary>
        /// 1080i
        /// </summary>
        private UserPacketLineFor1080i _line1080i = UserPacketLineFor1080i.Line9;
        /// <summary>
        /// 1080p
        /// </summary>
        private UserPacketLineFor1080p _line1080p = UserPacketLineFor1080p.Line9;
        /// <summary>
        /// 1080PLevelA
        /// </summary>
        private UserPacketLineFor1080p _line1080pA = UserPacketLineFor1080p.Line9;
        /// <summary>
        /// 1080PLevelB
        /// </summary>
        private UserPacketLineFor1080i _line1080pB = UserPacketLineFor1080i.Line9;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public AncillaryLineSelectModel(Processor.Torriza.AncillaryUserPacketLines control, ProcessorLines? index = null) : base(control, index)
        {

        }

        #endregion
        #region Public Method

        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // Values are assigned through the properties rather than the fields, which raises
            // change notifications. A value that differs from the stored one is also assigned back
            // to the control it came from. Values that are equal cause no write and no
            // notification.
            Line525 = Control.Line525;
            Line625 = Control.Line625;
            Line720p = Control.Line720p;
            Line1080i = Control.Line1080i;
            Line1080p = Control.Line1080p;
            // Level A is read as a UserPacketLineFor1080p value, the same enum type as Line1080p.
            Line1080pA= Control.Line1080pA;
            // Level B is read as a UserPacketLineFor1080i value, the same enum type as Line1080i.
            Line1080pB = Control.Line1080pB;
        }
        #endregion
        #region Properties
        /// <summary>
        /// 525
        /// </summary>
        public UserPacketLineFor525 Line525
        {
            get => _line525;
            set
            {
                // SetProperty is checked first, so the control is written only for a real change.
                // Refresh reading back an unchanged value causes no extra write.
                if (SetProperty(ref _line525, value))
                {
                    Control.Line525 = value;
                }
            }
        }
        /// <summary>
        /// 625
        /// </summary>
        public UserPacketLineFor625 Line625
        {
            get => _line625;
            set
            {
                if (SetProperty(ref _line625, value))
                {
                    Control.Line625 = value;
                }
            }
        }
        /// <summary>
        /// 720p
        /// </summary>
        public UserPacketLineFor720p Line720p
        {
            get => _line720p;
            set
            {
                if (SetProperty(ref _line720p, value))
                {
                    Control.Line720p = value;
                }
            }
        }

        /// <summary>
        /// 1080i
        /// </summary>
        public UserPacketLineFor1080i Line1080i
        {
            get => _line1080i;
            set
            {
                if (SetProperty(ref _line1080i, value))
                {
                    Control.Line1080i = value;
                }
            }
        }

        /// <summary>
        /// 1080p
        /// </summary>
        public UserPacketLineFor1080p Line1080p
        {
            get => _line1080p;
            set
            {
                if (SetProperty(ref _line1080p, value))
                {
                    Control.Line1080p = value;
                }
            }
        }

        /// <summary>
        /// 1080PLevelA
        /// </summary>
        public UserPacketLineFor1080p Line1080pA
        {
            get => _line1080pA;
            set
            {
                // The control property written here is Line1080pA, a different one from Line1080p,
                // even though both use the same enum type.
                if (SetProperty(ref _line1080pA, value))
                {
                    Control.Line1080pA = value;
                }
            }
        }
        /// <summary>
        /// 1080PLevelB
        /// </summary>
        public UserPacketLineFor1080i Line1080pB
        {
            get => _line1080pB;
            set
            {
                if (SetProperty(ref _line1080pB, value))
                {
                    // Written only on change, like the other line properties.
                    Control.Line1080pB = value;
                }
            }
        }
        #endregion
    }
}
