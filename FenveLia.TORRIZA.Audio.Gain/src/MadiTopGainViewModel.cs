/*
 * Opens the MADI or Dante gain screen by navigating two regions, MadiGain1 and MadiGain2, each to
 * MadiMasterSlaveGroupGainView for one 16-channel half. The card's GainIndex arrives as
 * "gainIndex" and is passed to both halves as "opt", while each half's own "gainIndex" is its
 * MadiGainGroupId, Ch1to16 or Ch17to32.
 */
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    /// <summary>
    /// Shows the two 16-channel halves of the MADI or Dante card ("gainIndex" Madi or Dante), each
    /// in its own region.
    /// </summary>
    public class MadiTopGainViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        public IRegionManager RegionManager { get; set; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            var opt = (GainIndex)navigationContext.Parameters["gainIndex"];
            RegionManager?.RequestNavigate("MadiGain1", "MadiMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", MadiGainGroupId.Ch1to16 }, { "opt", opt } });
            RegionManager?.RequestNavigate("MadiGain2", "MadiMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", MadiGainGroupId.Ch17to32 }, { "opt", opt } });
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the view, so
        /// OnNavigatedTo runs again and renavigates both halves with the new card.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
