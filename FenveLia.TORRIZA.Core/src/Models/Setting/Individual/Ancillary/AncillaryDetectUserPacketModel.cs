/*
 * Holds a user-packet DID/SDID pair in two forms. DID and SDID are edited locally and never touch
 * the control on their own. StatusDID and StatusSDID write through to the control's DID and SDID
 * whenever their value changes. SetUserPacket is the step that commits the edited pair: it copies
 * it into the status pair, and so onto the control. Refresh goes the other way and copies the
 * control's current pair into the status properties.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// アンシラリ個別設定 AncillaryDetectUserPacketのモデルクラス
    /// </summary>
    public class AncillaryDetectUserPacketModel : ModelBase<Processor.Torriza.AncillaryDetectUserPacket>
    {
        /// <summary>
        /// DID
        /// </summary>
        private int _did = 0x50;
        /// <summary>
        /// SDID
        /// </summary>
        private int _sdid = 0x01;
        /// <summary>
        /// Status DID
        /// </summary>
        private int _statusDid = 0x50;
        /// <summary>
        /// Status SDID
        /// </summary>
        private int _statusSdid = 0x01;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public AncillaryDetectUserPacketModel(Processor.Torriza.AncillaryDetectUserPacket control, ProcessorLines? index = null) : base(control, index)
        {

        }

        #endregion
        #region Public Method

        /// <summary>
        /// 更新
        /// </summary>
        public override void Refresh()
        {
            // Both values are read through the status setters, so the UI is notified. Any value
            // that differs is then assigned straight back to the control it was just read from.
            StatusDID = Control.DID;
            StatusSDID = Control.SDID;
        }


        /// <summary>
        /// ユーザパケット設定
        /// </summary>
        public void SetUserPacket()
        {
            // This is the only path from DID and SDID to the control. Changing DID alone does not
            // reach Control.DID until this runs. If the pair already matches the status pair,
            // nothing is written.
            StatusDID = DID;
            StatusSDID = SDID;
        }
        #endregion

        #region Properties

        /// <summary>
        /// DID
        /// </summary>
        public int DID
        {
            get => _did;
            set => SetProperty(ref _did, value);
        }

        /// <summary>
        /// SDID
        /// </summary>
        public int SDID
        {
            get => _sdid;
            set => SetProperty(ref _sdid, value);
        }

        /// <summary>
        /// ステータスDID
        /// </summary>
        public int StatusDID
        {
            get => _statusDid;
            set
            {
                // The control is written only when SetProperty reports that the stored value
                // changed. Setting the same value twice writes once.
                if (SetProperty(ref _statusDid, value))
                {
                    // The field has already been updated at this point, so StatusDID returns the
                    // new value.
                    Control.DID = StatusDID;
                }
            }
        }

        /// <summary>
        /// ステータスSDID
        /// </summary>
        public int StatusSDID
        {
            get => _statusSdid;
            set
            {
                if (SetProperty(ref _statusSdid, value))
                {
                    Control.SDID = StatusSDID;
                }
            }
        }

        #endregion
    }
}
