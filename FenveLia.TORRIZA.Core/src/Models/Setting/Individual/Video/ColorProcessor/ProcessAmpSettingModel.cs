/*
 * Wraps the process amplifier part of a ColorProcess control. Two ProcessAmpParamSettingModel
 * children, keyed Pre and Post, hold the per-stage levels, and ProcessAmpOrder mirrors the
 * control's Order. Refresh reloads both children before reading Order.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.Processor.Torriza;

namespace FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor
{
    /// <summary>
    /// ProcessAmpの設定値クラス。
    /// </summary>
    public class ProcessAmpSettingModel : ModelBase<ColorProcess>
    {
        /// <summary>
        /// 映像レベル調整の閾値順。
        /// </summary>
        private ProcessAmpOrders _processAmpOrder;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="control"></param>
        /// <param name="index"></param>
        public ProcessAmpSettingModel(ColorProcess control, ProcessorLines? index = null)
            : base(control, index)
        {
            // When control is null, each child receives null. The child models accept this and
            // skip all device writes.
            Amp = new Dictionary<ProcessAmpOrders, ProcessAmpParamSettingModel>()
            {
                { ProcessAmpOrders.Pre, new ProcessAmpParamSettingModel(control?.PreProcess, ProcessAmpOrders.Pre, index)},
                { ProcessAmpOrders.Post, new ProcessAmpParamSettingModel(control?.PostProcess, ProcessAmpOrders.Post, index)}
            };
        }

        /// <summary>
        /// 状態更新。
        /// </summary>
        public override void Refresh()
        {
            // Null dictionary entries are skipped, and Order is then read from Control directly.
            Amp.ForEach(pair => pair.Value?.Refresh());
            ProcessAmpOrder = Control.Order;
        }

        /// <summary>
        /// 映像レベル調整の閾値順。
        /// </summary>
        public ProcessAmpOrders ProcessAmpOrder
        {
            get { return _processAmpOrder; }
            set
            {
                if (SetProperty(ref _processAmpOrder, value))
                {
                    // Written only when SetProperty returns true.
                    Control.Order = value;
                }
            }
        }

        /// <summary>
        /// ProcessAmpの設定値のコレクション。
        /// </summary>
        public Dictionary<ProcessAmpOrders, ProcessAmpParamSettingModel> Amp { get; }
    }
}
