/*
 * Fills a row of numbered regions with one mask item view per SD line mask of the processor line
 * given by navigation.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class SdLineMaskViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } =
            new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// Must be assigned before navigation arrives, since Initialize calls through it.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        private void Initialize()
        {
            for(int count = SettingModel.Individuals[Index.Value].Ancillary.SdAncillary.Masks.Count, i = 0; i < count; i++)
                RegionManager.RequestNavigate($"SdLineMaskRegion{i:D2}", "SdLineMaskItemView",
                                              new NavigationParameters {{"id", Index.Value}, {"line", i}});
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
