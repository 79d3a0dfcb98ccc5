/*
 * Acts as the container page for one processor line. When navigated to, it stores the line from
 * the "id" parameter, then fills the block region with the block diagram and the content region
 * with the format conversion view, passing that line to both.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Video.Converter.Constants;
using FenveLia.TORRIZA.Video.Converter.Views;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class ConverterContentBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public IRegionManager RegionManager { get; set; }


        /// <summary>
        /// RegionManager is dereferenced directly, so it must be assigned before OnNavigatedTo
        /// runs. Index must already hold the new line, because both requests read it.
        /// </summary>
        private void Initialize()
        {
            RegionManager.RequestNavigate(LocalRegionNames.BlockRegion, nameof(ConverterBlockDiagramView), new NavigationParameters
            {
                {
                    "id", Index.Value
                }
            });

            RegionManager.RequestNavigate(LocalRegionNames.ContentRegion, nameof(FormatConvertView), new NavigationParameters
            {
                {
                    "id", Index.Value
                }
            });
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];

            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Reuse this instance only when the request targets the same line.
            if (Index.Value == (ProcessorLines)navigationContext.Parameters["id"])
            {
                return true;
            }
            return false;
        }

        #region INavigationAware Members

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }

        #endregion
    }
}
