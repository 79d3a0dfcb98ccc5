/*
 * Mirrors a path's vertical mux: its own mode and user packet enable, plus four child models for
 * closed caption, aspect, ARIB and user packet line selection. Refresh first pulls mode and packet
 * enable from the device, then lets each child reload itself.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// 垂直入出力系のモデル
    /// </summary>
    public class VerticalMuxModel : ModelBase<AncillaryVerticalMux>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public VerticalMuxModel(AncillaryVerticalMux control, ProcessorLines? index = default)
            : base(control, index)
        {
            // Closed caption and aspect get the whole mux object, while the line selector gets
            // only its user packet lines.
            ClosedCaption = new ClosedCaptionModel(control, index);
            Aspect = new AncillaryAspectModel(control, index);
            Arib = new AribModel(control, Index);
            LineSelect = new AncillaryLineSelectModel(control.UserPacketLines, Index);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // A mode read here that differs from the cached one is written back to Control.Mode
            // through the setter, as with each setter in this model.
            Mode = Control.Mode;
            PacketEnable = Control.UserPacketEnable;
            ClosedCaption.Refresh();
            Aspect.Refresh();
            Arib.Refresh();
            LineSelect.Refresh();
        }

        /// <summary>
        /// Pass is only the initial value before the first Refresh. After that, the mode read from
        /// the device replaces it.
        /// </summary>
        private VerticalMuxMode _mode = VerticalMuxMode.Pass;

        public VerticalMuxMode Mode
        {
            get => _mode;
            set
            {
                if (SetProperty(ref _mode, value)) Control.Mode = value;
            }
        }

        /// <summary>
        /// Packet enable and mode are independent; neither setter changes the other or any child.
        /// </summary>
        private UserPacketEnable _packetEnable;

        public UserPacketEnable PacketEnable
        {
            get => _packetEnable;
            set
            {
                if (SetProperty(ref _packetEnable, value)) Control.UserPacketEnable = value;
            }
        }

        public AncillaryLineSelectModel LineSelect { get; }

        public ClosedCaptionModel ClosedCaption { get; }

        public AncillaryAspectModel Aspect { get; }

        public AribModel Arib { get; }
    }
}
