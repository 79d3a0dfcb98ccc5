/*
 * Acts as a Prism navigation target that reads the "index" parameter as an AudioGainId and acts
 * only on Aes, which fills the "AesGain" region with the AES gain view. Embedded1, Madi and Option
 * leave that region unchanged, and any other value throws.
 */
using System;
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class AesAudioGainViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<AudioGainId> Index { get; } = new ReactivePropertySlim<AudioGainId>(AudioGainId.Embedded1);

        public IRegionManager RegionManager { get; set; }

        private void Navigate(AudioGainId index)
        {
            switch (index)
            {
                case AudioGainId.Aes:
                    {
                        // The gainIndex key is the one AesMasterSlaveGroupGainViewModel reads in
                        // its OnNavigatedTo. Because the call is null-conditional, nothing is
                        // navigated until RegionManager has been assigned.
                        RegionManager?.RequestNavigate("AesGain", "AesMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.Aes } });
                    }
                    break;

                case AudioGainId.Embedded1:
                case AudioGainId.Madi:
                case AudioGainId.Option:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Unboxing throws if the "index" parameter is missing or is not an AudioGainId.
            Index.Value = (AudioGainId)navigationContext.Parameters["index"];
            Navigate(Index.Value);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the requested index equals the current one.
            return (Index.Value == (AudioGainId)navigationContext.Parameters["index"]);
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
