/*
 * Acts as a navigation target that ignores its parameters. On each arrival it reads the slot B
 * option from the unit status to decide what the "OptionGain" region shows. Analog shows the
 * analog gain view with GainIndex.AnalogB, AesUbl shows the AES gain view with GainIndex.Option,
 * and any other option triggers no navigation.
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
    public class OptionAudioGainViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        private IReactiveProperty<AudioGainId> Index { get; } = new ReactivePropertySlim<AudioGainId>(AudioGainId.Embedded1);

        public IRegionManager RegionManager { get; set; }

        private void Navigate(AudioGainId index)
        {
            switch (index)
            {
                case AudioGainId.Option:
                    {
                        RegionManager?.RequestNavigate("OptionGain", "AesMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.Option } });
                    }
                    break;

                case AudioGainId.AnalogB:
                    {
                        RegionManager?.RequestNavigate("OptionGain", "AnalogMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.AnalogB } });
                    }
                    break;

                default:
                    // Reachable only if Navigate receives a value other than Option or AnalogB.
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            var unitstatus = StatusModel.Common.UnitStatus;

            // The slot option is read once per navigation rather than observed, so a later slot
            // change takes effect only on the next navigation here.
            if (unitstatus.SlotBOption == FenveLia.TORRIZA.Enums.Common.SlotBOption.Analog)
            {
                Navigate(AudioGainId.AnalogB);
            }
            else if (unitstatus.SlotBOption == FenveLia.TORRIZA.Enums.Common.SlotBOption.AesUbl)
            {
                Navigate(AudioGainId.Option);
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes Prism keep one instance, and OnNavigatedTo re-reads the slot on
            // every visit.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
