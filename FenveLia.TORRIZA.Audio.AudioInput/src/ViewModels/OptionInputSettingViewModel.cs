/*
 * Chooses which option input setup to show from the card that the unit status reports in slot B.
 * When navigated to, it sends an Analog card to the analog input view and an AesUbl card to the
 * AES setting and polarity views. It then sets ShowPolarity to match. The only state kept between
 * visits is ShowPolarity and the region manager it is given.
 */
using System;
using Prism.Regions;
using Reactive.Bindings;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class OptionInputSettingViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        #region Properties
        private bool _showPolarity;
        /// <summary>
        /// Bound flag telling the view whether the Polarity region is in use; set in OnNavigatedTo.
        /// </summary>
        public bool ShowPolarity
        {
            get { return _showPolarity; }
            set { SetProperty(ref _showPolarity, value); }
        }

        private IReactiveProperty<AudioGainId> Index { get; } = new ReactivePropertySlim<AudioGainId>();
        /// <summary>
        /// Supplied from outside; Navigate calls it without a null check, so it must be set before
        /// OnNavigatedTo runs.
        /// </summary>
        public IRegionManager RegionManager { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Fills the OptionInput region for the category, and for OptAes also the Polarity region.
        /// Only OptAnalog and OptAes are handled; any other category throws.
        /// </summary>
        private void Navigate(AudioCategory index)
        {
            switch (index)
            {
                case AudioCategory.OptAes:
                    // The OptAes views are navigated only while slot B holds the AesUbl card;
                    // otherwise this case does nothing.
                    if (StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.AesUbl)
                    {
                        RegionManager.RequestNavigate("OptionInput", "AesSettingView", new NavigationParameters { { "category", AudioCategory.OptAes } });
                        RegionManager.RequestNavigate("Polarity", "PolarityView", new NavigationParameters { { "category", AudioCategory.OptAes } });
                    }
                    break;
                case AudioCategory.OptAnalog:
                    RegionManager.RequestNavigate("OptionInput", "AnalogInputView");
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }
        #endregion

        #region INavigationAware
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            var optionB = StatusModel.Common.UnitStatus;
            // Slot values other than Analog and AesUbl match no case, so no region is filled and
            // ShowPolarity keeps its previous value.
            switch (optionB.SlotBOption)
            {
                case SlotBOption.Analog:
                    Navigate(AudioCategory.OptAnalog);
                    ShowPolarity = false;
                    break;
                case SlotBOption.AesUbl:
                    Navigate(AudioCategory.OptAes);
                    ShowPolarity = true;
                    break;
            }
        }

        /// <summary>
        /// Always true, so Prism reuses one instance and slot B is read again on every visit.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
        #endregion
    }
}
