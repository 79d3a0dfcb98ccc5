/*
 * Groups one line's video and ancillary setting models. Refresh updates both of them, video first.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual
{
    /// <summary> 個別設定モデル（映像とアンシラリ） </summary>
    public class IndividualSettingModel : ModelBase<VideoProcessor>
    {
        public IndividualSettingModel(VideoProcessor control, ProcessorLines? index = null)
            : base(control, index)
        {
            this.Video = new IndividualVideoSettingModel(control, index);
            // The video model gets the whole VideoProcessor together with the index. The ancillary
            // model gets only this line's element of control.Ancillaries, chosen by Index cast to
            // int; for example, FS2 picks the element at ProcessorLines.FS2's numeric value.
            this.Ancillary = new IndividualAncillarySettingModel(control.Ancillaries[(int)this.Index], index);
        }

        public override void Refresh()
        {
            this.Video.Refresh();
            this.Ancillary.Refresh();
        }

        public IndividualVideoSettingModel Video { get; }
        public IndividualAncillarySettingModel Ancillary { get; }
    }
}
