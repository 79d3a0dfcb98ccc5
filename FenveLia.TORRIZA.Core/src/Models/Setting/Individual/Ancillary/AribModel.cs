/*
 * Mirrors four ARIB settings on the vertical-mux control. These are whether HD B-37 CDPs are
 * embedded, whether HD B-39 CDPs are embedded, whether B-39 audio mode is enabled, and which B-39
 * audio mode is selected. Each setter stores the enum value and copies it to the control property
 * of the same name only when it changed. Refresh reads all four back from the control through
 * these setters. The fields start at their enum defaults until the first Refresh.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// ARIB個別設定のモデルクラス
    /// </summary>
    public class AribModel : ModelBase<Processor.Torriza.AncillaryVerticalMux>
    {
        /// <summary>
        /// HDのB-37 CDPを多重するか
        /// </summary>
        private AribB37Embedded _aribB37Embedded;

        /// <summary>
        /// ARIBのHDのB-39 CDPを多重するか
        /// </summary>
        private AribB39Embedded _aribB39Embedded;

        /// <summary>
        /// B-39 Audio Modeのイネーブル
        /// </summary>
        private AribB39AudioModeEnabled _aribB39AudioModeEnable;

        /// <summary>
        /// B-39 Audio Modeの切り替え
        /// </summary>
        private AribB39AudioMode _aribB39AudioMode;

        #region Constructor
        /// <summary>
        /// Adds no state of its own. The control and index go to the base class, and the properties
        /// below reach the control through the base's Control.
        /// </summary>
        public AribModel(Processor.Torriza.AncillaryVerticalMux control, ProcessorLines? index = null) : base(control, index)
        {
        }

        #endregion
        #region Public Method

        /// <summary>
        /// ARIBの個別設定を更新する
        /// </summary>
        public override void Refresh()
        {
            // The four values are read in declaration order. A differing value is also written
            // back to the control by its setter.
            AribB37Embedded = Control.AribB37Embedded;
            AribB39Embedded = Control.AribB39Embedded;
            AribB39AudioModeEnable = Control.AribB39AudioModeEnable;
            AribB39AudioMode = Control.AribB39AudioMode;
        }
        #endregion
        #region Properties
        /// <summary>
        /// B-37 CDPを多重するか
        /// </summary>
        public AribB37Embedded AribB37Embedded
        {
            get => _aribB37Embedded;
            set
            {
                if (SetProperty(ref _aribB37Embedded, value))
                {
                    // Written only when SetProperty reports a change, so a repeated identical
                    // assignment does not touch the control.
                    Control.AribB37Embedded = value;
                }
            }
        }
        /// <summary>
        /// ARIBのHDのB-39 CDPを多重するか
        /// </summary>
        public AribB39Embedded AribB39Embedded
        {
            get => _aribB39Embedded;
            set
            {
                if (SetProperty(ref _aribB39Embedded, value))
                {
                    Control.AribB39Embedded = value;
                }
            }
        }

        /// <summary>
        /// B-39 Audio Modeのイネーブル
        /// </summary>
        public AribB39AudioModeEnabled AribB39AudioModeEnable
        {
            get => _aribB39AudioModeEnable;
            set
            {
                // The enable flag and AribB39AudioMode are stored and written independently.
                // Nothing here checks one against the other, so a mode can be set while the enable
                // flag is off.
                if (SetProperty(ref _aribB39AudioModeEnable, value))
                {
                    Control.AribB39AudioModeEnable = value;
                }
            }
        }

        /// <summary>
        /// B-39 Audio Modeの切り替え
        /// </summary>
        public AribB39AudioMode AribB39AudioMode
        {
            get => _aribB39AudioMode;
            set
            {
                if (SetProperty(ref _aribB39AudioMode, value))
                {
                    Control.AribB39AudioMode = value;
                }
            }
        }
        #endregion
    }
}
