/*
 * Backs a dynamic range gain page with a toggle for the shared simul mode setting and two gain
 * panels, one each for processor lines FS1 and FS2. Prism navigation stores the requested line in
 * Index.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class DynamicRangeGainViewModel : ViewModelBase, INavigationAware, IRegionManagerAware
    {
        public IRegionManager RegionManager { get; set; }

        public StatefulButtonViewModel<bool> SimulMode { get; }

        public AdvancedGainViewModel NewGain1 { get; }

        public AdvancedGainViewModel NewGain2 { get; }

        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public DynamicRangeGainViewModel()
        {
            // The toggle shows the model's Mode and writes user changes back, so a change made
            // elsewhere to this shared setting appears here too.
            var model = SettingModel.Common.Video.Simul;

            SimulMode = new StatefulButtonViewModel<bool>(
                model.ObserveProperty(m => m.Mode),
                value => model.Mode = value
            );

            NewGain1 = new AdvancedGainViewModel(ProcessorLines.FS1);
            NewGain2 = new AdvancedGainViewModel(ProcessorLines.FS2);
        }

        /// <summary>
        /// Expects the navigation parameter "id" to hold a boxed ProcessorLines value.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) => Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

        /// <summary>
        /// Prism reuses this instance only when the requested line matches the stored one;
        /// otherwise it creates a new view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
