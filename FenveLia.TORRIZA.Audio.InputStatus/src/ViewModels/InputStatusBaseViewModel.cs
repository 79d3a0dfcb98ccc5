/*
 * Hosts the audio input status screen. On every navigation to it, it fills named regions with
 * group views for Embedded 1, Embedded 2, AES and the slot B option, plus the B39, MADI and Dante
 * views. It also exposes visibility flags derived from the unit's slot B option and system mode,
 * and a controller for the phase status popup. Group views receive "id" and "category" parameters
 * and B39 views receive "index". All option regions are navigated regardless of the current slot B
 * option.
 */
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
    public class InputStatusBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Opens PhaseStatusView from InputStatusModule with the given title.
        /// </summary>
        public PopupWindowController PhaseStatus { get; } = new PopupWindowController(
            new NotificationContent
            {
                ModuleName = "InputStatusModule",
                Title = "Audio Phase Status",
                ViewName = "PhaseStatusView"
            });

        public InputStatusBaseViewModel()
        {
            // The option title is shown for the AES or the analog card, so it stays true when
            // ShowOption or ShowAnalogOptionB is true.
            ShowOptionTitle = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.AesUbl || val == SlotBOption.Analog)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Each of these four flags is true for exactly one SlotBOption value, so at most one
            // of them is true at a time.
            ShowOption = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.AesUbl).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            ShowAnalogOptionB = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.Analog).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            ShowMadiOption = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.Madi).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            ShowDanteOption = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == SlotBOption.Dante).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // In 3D-LUT system mode the bound sections collapse; every other mode leaves them
            // visible.
            Hidden3DLutMode = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// Must be assigned before navigation reaches this view, because Initialize dereferences
        /// it.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Region names use two-digit indices, so index 3 gives "Emb1InputRegion03". This runs on
        /// every navigation; a repeated request with the same id and category is matched by the
        /// existing group view's IsNavigationTarget.
        /// </summary>
        private void Initialize()
        {
            // Embedded 1
            for (var index = 0; index < 4; index++)
            {
                RegionManager.RequestNavigate($"Emb1InputRegion{index:D2}", "InputGroupStatusView",
                    new NavigationParameters
                    {
                        {"id", index},
                        {"category", AudioCategory.Embedded1}
                    });
            }

            // Embedded 2
            for (var index = 0; index < 4; index++)
            {
                RegionManager.RequestNavigate($"Emb2InputRegion{index:D2}", "InputGroupStatusView",
                    new NavigationParameters
                    {
                        {"id", index},
                        {"category", AudioCategory.Embedded2}
                    });
            }

            // SDI B39 1/2
            RegionManager.RequestNavigate("Emb1B39Region", "AribB39StatusView",
                new NavigationParameters
                {
                    {"index", ProcessorLines.FS1}
                });
            RegionManager.RequestNavigate("Emb2B39Region", "AribB39StatusView",
                new NavigationParameters
                {
                    {"index", ProcessorLines.FS2}
                });

            // AES Input
            for (var index = 0; index < 2; index++)
            {
                RegionManager.RequestNavigate($"AesInputRegion{index:D2}", "InputGroupStatusView",
                    new NavigationParameters
                    {
                        {"id", index},
                        {"category", AudioCategory.Aes}
                    });
                RegionManager.RequestNavigate($"OptionInputRegion{index:D2}", "InputGroupStatusView",
                    new NavigationParameters
                    {
                        {"id", index},
                        {"category", AudioCategory.OptAes}
                    });
            }

            // Analog Audio Input for OptionB
            RegionManager.RequestNavigate("OptionInputRegion02", "InputGroupStatusView",
                new NavigationParameters
                {
                    {"id", 0},
                    {"category", AudioCategory.OptAnalog}
                });

            // Madi Input for OptionB
            RegionManager.RequestNavigate("OptionInputRegion03", "InputMadiStatusView");
            // Dante Input for OptionB
            RegionManager.RequestNavigate("OptionInputRegion04", "InputDanteStatusView");
        }

        public IReadOnlyReactiveProperty<bool> ShowOptionTitle { get; }
        public IReadOnlyReactiveProperty<bool> ShowOption { get; }
        public IReadOnlyReactiveProperty<bool> ShowAnalogOptionB { get; }
        public IReadOnlyReactiveProperty<bool> ShowMadiOption { get; }
        public IReadOnlyReactiveProperty<bool> ShowDanteOption { get; }
        /// <summary>
        /// Collapsed in 3D-LUT system mode, Visible in every other mode.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> Hidden3DLutMode { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always true, so Prism reuses this instance and OnNavigatedTo runs Initialize again
            // on each visit.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
