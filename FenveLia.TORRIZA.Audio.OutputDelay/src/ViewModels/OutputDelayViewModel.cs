/*
 * Drives the output-delay page selector: the StatefulButtonViewModel hands the chosen
 * OutputDelayId to Navigate, which records it in Id and asks the region manager to load the
 * matching view into "OutputDelayRegion". Properties observed on StatusModel.Common.UnitStatus
 * control whether the Emb2 and Option B buttons show, and supply the slot B name and the AES
 * label. When this view is navigated to, the "selectId" parameter picks the starting page, so
 * RegionManager must be set by then.
 */
using System;
using FenveLia.TORRIZA.Audio.OutputDelay.Constants;
using FenveLia.TORRIZA.Audio.OutputDelay.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Enums.Common;
namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{

    public class OutputDelayViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        public OutputDelayViewModel()
        {
          
            // Id is created by its property initializer before this body runs, so the button gets
            // the same property that Navigate and OnNavigatedTo write.
            SelectButton = new StatefulButtonViewModel<OutputDelayId>(Id, Navigate);
          
            // Embedded 2 is offered in every system mode except 3D-LUT.
            IsVisibilityEmb2 = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode)
                .Select(val => val!=SystemMode.Lut3D)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // The Option B button is only shown for the Analog, Madi and Dante option
            // cards.
            VisibilityOptionB = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.Analog || val == SlotBOption.Madi || val == SlotBOption.Dante ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            SlotBName = StatusModel.Common.UnitStatus.ObserveProperty(m=>m.SlotBName)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            
            // True only for a Dante card, and it drives both properties below: Dante gives "AES /"
            // and Visible, while Analog gives "AES" and Collapsed.
            var visAesCtrl = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.Dante)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            AesText = visAesCtrl
                .Select(val => val ? "AES /" : "AES")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            ShowOptionAesText = visAesCtrl
                .Select(val => val ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>
        /// Holds the current page and is kept private; it changes only through Navigate and
        /// OnNavigatedTo.
        /// </summary>
        private IReactiveProperty<OutputDelayId> Id { get; } = new ReactivePropertySlim<OutputDelayId>();
        public IReadOnlyReactiveProperty<bool> IsVisibilityEmb2 { get; }
        public IReadOnlyReactiveProperty<Visibility> VisibilityOptionB { get; }
        public StatefulButtonViewModel<OutputDelayId> SelectButton { get; }
        public IReadOnlyReactiveProperty<string> SlotBName { get; }
        public IReadOnlyReactiveProperty<string> AesText { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowOptionAesText { get; }
        /// <summary>
        /// Every case in Navigate except OptC calls RequestNavigate on this, so it must be assigned
        /// before any other page is chosen.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        private void Navigate(OutputDelayId index)
        {
            // Set before the switch, so Id takes the new value even for OptC, which loads nothing,
            // and for an undefined value that throws below.
            Id.Value = index;
            switch (index)
            {
                case OutputDelayId.Emb1:
                    // Emb1 and Emb2 share one view, and the "category" parameter tells it which
                    // embedded group to show.
                    RegionManager.RequestNavigate("OutputDelayRegion", "EmbeddedOutputDelayView",
                        new NavigationParameters { { "category", AudioCategory.Embedded1 } });
                    break;
                case OutputDelayId.Emb2:
                    RegionManager.RequestNavigate("OutputDelayRegion", "EmbeddedOutputDelayView",
                        new NavigationParameters { { "category", AudioCategory.Embedded2 } });
                    break;
                case OutputDelayId.Aes:
                    RegionManager.RequestNavigate("OutputDelayRegion", "AesOutputDelayView");
                    break;
                // The view follows the card fitted at press time: Analog gets the analog view,
                // Madi the MADI view, and any other option the Dante view.
                case OutputDelayId.OptB:
                    // Reads the slot B option fresh rather than through an observed property, so a
                    // card change is picked up on the next press.
                    if (StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Analog)
                    {
                        RegionManager.RequestNavigate("OutputDelayRegion", "AnalogOptionOutputDelayView");
                    }
                    else if(StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Madi)
                    {
                        RegionManager.RequestNavigate("OutputDelayRegion", "MadiOptionOutputDelayView");
                    }
                    else
                    {
                        RegionManager.RequestNavigate("OutputDelayRegion", "DanteOptionOutputDelayView");
                    }

                    break;
                // No page is opened for OptC; the region stays as it is.
                case OutputDelayId.OptC:
                    break;
                // Only reached by integer values cast to OutputDelayId that match no member.
                default:
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        /// <summary>
        /// Maps the strings "0" to "4" to the members in declaration order; null, a non-string or
        /// any other text such as "5" falls back to Emb1.
        /// </summary>
        private OutputDelayId GetId(object val)
        {
            if (val is string text)
            {
                switch (text)
                {
                    case "0":
                        return OutputDelayId.Emb1;
                    case "1":
                        return OutputDelayId.Emb2;
                    case "2":
                        return OutputDelayId.Aes;
                    case "3":
                        return OutputDelayId.OptB;
                    case "4":
                        return OutputDelayId.OptC;
                }
            }

            return OutputDelayId.Emb1;
        }
        #region INavigationAware

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Navigate assigns Id again with the same value, so each arrival at this view reloads
            // the sub-view for the chosen page.
            Id.Value = GetId(navigationContext.Parameters["selectId"]);
            Navigate(Id.Value);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance for every request to the view instead
            // of creating a new one.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
