/*
 * Holds a path's vertical ancillary settings: a user packet detection child bound to the device's
 * vertical demux, plus SD caption, SD aspect, line indexes and aspect loss choices. Only the child
 * is tied to the device. The other properties are stored in the model alone, so setting them
 * notifies listeners but does not reach Control, and Refresh does not reload them.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Ancillary;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary
{
    /// <summary>
    /// 垂直方向入出力系のモデル
    /// </summary>
    public class VerticalDemuxModel : ModelBase<Processor.Torriza.Ancillary>
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="control">対象のプロセッサ</param>
        /// <param name="index">プロセッサパス番号</param>
        public VerticalDemuxModel(Processor.Torriza.Ancillary control, ProcessorLines? index = default) : base(control,
            index)
        {
            // The child gets only the user packet part of the vertical demux and is built without
            // the path index.
            UserPacket = new AncillaryDetectUserPacketModel(control.VerticalDemux.UserPacket);
        }

        /// <summary>
        /// 再表示
        /// </summary>
        public override void Refresh()
        {
            // Refresh touches only the child; the properties below keep whatever was last set, or
            // their starting values.
            UserPacket.Refresh();
        }

        public AncillaryDetectUserPacketModel UserPacket { get; }

        private SelectSdCaption _sdCaption;

        public SelectSdCaption SdCaption
        {
            get => _sdCaption;
            set => SetProperty(ref _sdCaption, value);
        }

        private SelectSdAspect _sdAspect;

        public SelectSdAspect SdAspect
        {
            get => _sdAspect;
            set => SetProperty(ref _sdAspect, value);
        }

        /// <summary>
        /// The four video index values and the signalling value start from fixed numbers and change
        /// only through their setters; nothing here checks their range.
        /// </summary>
        private int _videoIndexNtscField1 = 14;

        public int VideoIndexNtscField1
        {
            get => _videoIndexNtscField1;
            set => SetProperty(ref _videoIndexNtscField1, value);
        }

        private int _videoIndexNtscField2 = 277;

        public int VideoIndexNtscField2
        {
            get => _videoIndexNtscField2;
            set => SetProperty(ref _videoIndexNtscField2, value);
        }

        private int _videoIndexPalField1 = 11;

        public int VideoIndexPalField1
        {
            get => _videoIndexPalField1;
            set => SetProperty(ref _videoIndexPalField1, value);
        }

        private int _videoIndexPalField2 = 324;

        public int VideoIndexPalField2
        {
            get => _videoIndexPalField2;
            set => SetProperty(ref _videoIndexPalField2, value);
        }

        private int _wideScreenSignalling = 23;

        public int WideScreenSignalling
        {
            get => _wideScreenSignalling;
            set => SetProperty(ref _wideScreenSignalling, value);
        }

        private LossOfAspect2016ForSd _afdForSd;

        public LossOfAspect2016ForSd AfdForSd
        {
            get => _afdForSd;
            set => SetProperty(ref _afdForSd, value);
        }

        private LossOfAspect2016ForHd _afdForHd;

        public LossOfAspect2016ForHd AfdForHd
        {
            get => _afdForHd;
            set => SetProperty(ref _afdForHd, value);
        }

        /// <summary>
        /// AfdForRp186 uses the same SD enum type as AfdForSd, so it offers the same choices.
        /// </summary>
        private LossOfAspect2016ForSd _afdForRp186;

        public LossOfAspect2016ForSd AfdForRp186
        {
            get => _afdForRp186;
            set => SetProperty(ref _afdForRp186, value);
        }

        private LossOfAspect186Wss _afdForWss;

        public LossOfAspect186Wss AfdForWss
        {
            get => _afdForWss;
            set => SetProperty(ref _afdForWss, value);
        }
    }
}
