/*
 * Builds the list of four per-module item view models shown by the module status view, taking slot
 * A's SFPC4 data once at construction.
 */
using FenveLia.TORRIZA.SFPC4ModuleStatus.UserControls;
using FenveLia.TORRIZA.Core.Base;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus.ViewModels
{
    public class SFPC4ModuleViewModel : ViewModelBase
    {
        public SFPC4ModuleViewModel() : base()
        {
            // Assumes at least two entries in both Rxs and Txs; fewer would throw when indexing.
            var data = StatusModel.Common.OptionSlot.SlotA.SFPC4;
            ViewModels = new List<SFPC4ModuleItemControlViewModel>()
            {
                new SFPC4ModuleItemControlViewModel(data.Rxs[0].Module, "RX 2 / 1"),
                new SFPC4ModuleItemControlViewModel(data.Rxs[1].Module, "RX 4 / 3"),
                new SFPC4ModuleItemControlViewModel(data.Txs[0].Module, "TX 1 / 2"),
                new SFPC4ModuleItemControlViewModel(data.Txs[1].Module, "TX 3 / 4")
            };
        }

        public List<SFPC4ModuleItemControlViewModel> ViewModels { get; }
    }
}
