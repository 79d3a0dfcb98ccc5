/*
 * Shows one gain page in the "Gain1" region, chosen by a GainId held in Id. A button press or an
 * incoming navigation goes through Navigate, which stores the id and asks Prism for a view with a
 * "gainIndex" parameter. OnNavigatedTo turns the "selectId" parameter into a GainId and runs the
 * same path. RegionManager must be set before then, because every navigation call is
 * null-conditional and otherwise only Id changes. Read-only properties follow the unit status to
 * hide the second embedded source and the slot B button, and to supply slot B's name.
 */
using System;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.UserControl;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class AudioGainViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        readonly IReactiveProperty<GainId> Id = new ReactivePropertySlim<GainId>(GainId.Emb1);
        readonly IReactiveProperty<FenveLia.TORRIZA.Core.Constants.AudioGainId> Index = new ReactivePropertySlim<FenveLia.TORRIZA.Core.Constants.AudioGainId>(FenveLia.TORRIZA.Core.Constants.AudioGainId.Embedded1);

        public AudioGainViewModel()
        {
            // The button is handed Id and Navigate, so a press and a parameter-driven selection
            // both end in Navigate.
            SelectButton = new StatefulButtonViewModel<GainId>(Id, Navigate);

            // The second embedded source is hidden only in 3D-LUT system mode; every other mode
            // shows it.
            IsVisibilityEmb2 = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode)
                .Select(val =>
                {
                    if (val == FenveLia.TORRIZA.Enums.Common.SystemMode.Lut3D)
                    {
                        return false;
                    }

                    return true;
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Slot B's button is visible only for the four option cards that Navigate has a page
            // for. Any other SlotBOption value collapses it.
            VisibilityOptionB = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption)
                .Select(val =>
                {
                    switch (val)
                    {
                        case FenveLia.TORRIZA.Enums.Common.SlotBOption.AesUbl:
                        case FenveLia.TORRIZA.Enums.Common.SlotBOption.Analog:
                        case FenveLia.TORRIZA.Enums.Common.SlotBOption.Madi:
                        case FenveLia.TORRIZA.Enums.Common.SlotBOption.Dante:
                            return Visibility.Visible;
                    }

                    return Visibility.Collapsed;
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // ObserveProperty pushes the current name at subscription, so SlotBName has a value
            // straight away and then follows later changes.
            SlotBName = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBName)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<bool> IsVisibilityEmb2 { get; }
        
        public IReadOnlyReactiveProperty<Visibility> VisibilityOptionB { get; }

        public StatefulButtonViewModel<GainId> SelectButton { get; }
        
        public IReadOnlyReactiveProperty<string> SlotBName { get; }

        /// <summary>
        /// This is assigned from outside through IRegionManagerAware. While it is null, Navigate
        /// still updates Id but shows nothing.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Id is set before the switch, so the selection changes even for OptC or an unmatched slot
        /// B option. Both embedded sources share MasterSlaveGroupGainView and differ only by
        /// gainIndex.
        /// </summary>
        private void Navigate(GainId index)
        {
            Id.Value = index;

            switch (index)
            {
                case GainId.Emb1:
                    RegionManager?.RequestNavigate("Gain1", "MasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.Embedded1A } });
                    break;

                case GainId.Emb2:
                    RegionManager?.RequestNavigate("Gain1", "MasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.Embedded2 } });
                    break;

                case GainId.Aes:
                    RegionManager?.RequestNavigate("Gain1", "AesMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.Aes } });
                    break;

                case GainId.OptB:
                    // This reads SlotBOption at call time, not through the observable. MADI and
                    // Dante both open MadiTopGainView and are told apart by gainIndex. Any other
                    // option navigates nowhere.
                    if (StatusModel.Common.UnitStatus.SlotBOption == FenveLia.TORRIZA.Enums.Common.SlotBOption.AesUbl)
                    {
                        RegionManager?.RequestNavigate("Gain1", "AesMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.Option } });
                    }
                    else if (StatusModel.Common.UnitStatus.SlotBOption == FenveLia.TORRIZA.Enums.Common.SlotBOption.Analog)
                    {
                        RegionManager?.RequestNavigate("Gain1", "AnalogMasterSlaveGroupGainView", new NavigationParameters { { "gainIndex", GainIndex.AnalogB } });
                    }
                    else if (StatusModel.Common.UnitStatus.SlotBOption == FenveLia.TORRIZA.Enums.Common.SlotBOption.Madi)
                    {
                        RegionManager?.RequestNavigate("Gain1", "MadiTopGainView", new NavigationParameters { { "gainIndex", GainIndex.Madi } });
                    }
                    else if (StatusModel.Common.UnitStatus.SlotBOption == FenveLia.TORRIZA.Enums.Common.SlotBOption.Dante)
                    {
                        RegionManager?.RequestNavigate("Gain1", "MadiTopGainView", new NavigationParameters { { "gainIndex", GainIndex.Dante } });
                    }

                    break;

                // Slot C has no page of its own here, so nothing is navigated, but Id still changes.
                case GainId.OptC:
                    break;

                default:
                    // Only a GainId outside the five named cases reaches this, for example a cast
                    // integer.
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        /// <summary>
        /// Maps the strings "0" to "4" to the five ids in order, so "3" gives OptB. A null or a
        /// non-string value makes the as-cast yield null, so a boxed integer 3 also falls through
        /// to Emb1, as does any other text.
        /// </summary>
        private GainId GetId(object val)
        {
            switch (val as string)
            {
                case "0":
                    return GainId.Emb1;

                case "1":
                    return GainId.Emb2;

                case "2":
                    return GainId.Aes;

                case "3":
                    return GainId.OptB;

                case "4":
                    return GainId.OptC;
            }

            return GainId.Emb1;
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Navigate sets Id again to the same value. The assignment here only makes Id current
            // before the page request.
            Id.Value = GetId(navigationContext.Parameters["selectId"]);
            Navigate(Id.Value);
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every request to the view, so
        /// OnNavigatedTo runs again with each new selectId.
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
