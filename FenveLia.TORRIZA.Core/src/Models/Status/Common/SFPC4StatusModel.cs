/*
 * Builds a status tree for an SFP option from one unit status object. Each receive and transmit
 * entry gets a model whose list position becomes its module number. Each of those models builds
 * models for its inputs or outputs and for its module. Refresh walks the tree from the top down,
 * so one call on this model updates every leaf from the unit's current values. The child models
 * are created without a processor line index.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.Processor.Torriza;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Core.Models.Status.Common
{
    /// <summary>
    /// SFPC4 オプションのステータス: its receive and transmit modules.
    /// </summary>
    public class SFPC4StatusModel : ModelBase<SFPC4Status>
    {
        public SFPC4StatusModel(SFPC4Status control, ProcessorLines? index = null)
            : base(control, index)
        {
            // The Select index i is the entry's position in control.Rxs. It is passed on as the
            // module number that the receive model uses to name its inputs.
            Rxs = control.Rxs.Select((rx, i) => new SFPRxModuleStatusModel(rx, i)).ToList();
            Txs = control.Txs.Select((tx, i) => new SFPTxModuleStatusModel(tx, i)).ToList();
        }

        /// <summary>
        /// Receive modules refresh before transmit modules, and each one refreshes all of its own
        /// children before returning.
        /// </summary>
        public override void Refresh()
        {
            Rxs.ForEach(item => item.Refresh());
            Txs.ForEach(item => item.Refresh());
        }

        public List<SFPRxModuleStatusModel> Rxs { get; }
        public List<SFPTxModuleStatusModel> Txs { get; }
    }

    /// <summary>
    /// SFP 受信モジュール: its two inputs and the module itself.
    /// </summary>
    public class SFPRxModuleStatusModel : ModelBase<SFPC4RxModuleStatus>
    {
        public SFPRxModuleStatusModel(SFPC4RxModuleStatus control, int number, ProcessorLines? index = null)
            : base(control, index)
        {
            // Names run two per module number. Module 0 gives "SFP RX 1" and "SFP RX 2", and
            // module 1 with input positions 0 and 1 gives "SFP RX 3" and "SFP RX 4".
            Inputs = control.Inputs.Select((input, i) => new SFPModuleInputFormatStatusModel(input, $"SFP RX {number * 2 + i + 1}")).ToList();
            // The module model takes its thresholds and its A/D channels from control.Module
            // itself.
            Module = new SFPModuleStatusModel(control.Module);
        }

        public override void Refresh()
        {
            Inputs.ForEach(item => item.Refresh());
            Module.Refresh();
        }

        public List<SFPModuleInputFormatStatusModel> Inputs { get; }
        public SFPModuleStatusModel Module { get; }
    }

    /// <summary>
    /// SFP 送信モジュール: its two outputs and the module itself.
    /// </summary>
    public class SFPTxModuleStatusModel : ModelBase<SFPC4TxModuleStatus>
    {
        public SFPTxModuleStatusModel(SFPC4TxModuleStatus control, int number, ProcessorLines? index = null)
            : base(control, index)
        {
            // Outputs use the same numbering as the receive side: module number 2 with output
            // position 1 gives 2 * 2 + 1 + 1, so "SFP TX 6".
            Outputs = control.Output.Select((output, i) => new SFPModuleOutputFormatStatusModel(output, $"SFP TX {number * 2 + i + 1}")).ToList();
            Module = new SFPModuleStatusModel(control.Module);
        }

        public override void Refresh()
        {
            Outputs.ForEach(item => item.Refresh());
            Module.Refresh();
        }

        public List<SFPModuleOutputFormatStatusModel> Outputs { get; }
        public SFPModuleStatusModel Module { get; }
    }
}
