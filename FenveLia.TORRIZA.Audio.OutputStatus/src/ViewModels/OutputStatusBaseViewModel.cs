/*
 * Drives the audio output status page: the constructor turns the unit's slot B option, slot C
 * option and system mode into read-only reactive flags that the view can bind to show or hide each
 * option section. Each subscription is registered with the inherited Disposable collection, so the
 * flags stop updating once that collection is disposed. On every navigation to this view model,
 * Initialize fills a fixed set of named regions with status views, passing an id and an audio
 * category. RegionManager must be assigned before OnNavigatedTo runs, because Initialize uses it
 * directly.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Windows; //Visibility
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions; //RegionManager
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
    public class OutputStatusBaseViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        public OutputStatusBaseViewModel()
        {
            // The option title is shown for both AesUbl and Analog cards in slot B, while
            // ShowOption below covers AesUbl alone.
            ShowOptionTitle = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.AesUbl || val == SlotBOption.Analog)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Passing true to ObserveProperty emits the current SlotBOption as soon as the
            // subscription starts. Each flag is therefore correct at construction, before any
            // change arrives.
            ShowOption = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.AesUbl)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Unlike the ShowOptionTitle property, this local tracks an AesUblc card in slot B. It
            // serves only as an input to ShowOptionUblc.
            var showOptionTitle = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.AesUblc)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The same test applies to slot C, using the SlotCOption enum.
            var showOptionTitle2 = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotCOption, true)
                .Select(val => val == SlotCOption.AesUblc)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // True when slot B or slot C holds an AesUblc card. CombineLatest
            // emits only once both sources have a value, which the immediate push of the current
            // values guarantees at construction.
            ShowOptionUblc = showOptionTitle.CombineLatest(showOptionTitle2, (b, c) => b || c)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The Analog card in slot B gets its own flag because ShowOption excludes it.
            ShowAnalogOptionB = StatusModel.Common.UnitStatus
                .ObserveProperty(t => t.SlotBOption, true)
                .Select(val => val == SlotBOption.Analog)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            ShowMadiOption = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.Madi)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            ShowDanteOption = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.Dante)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The initial value keeps the 3D LUT part visible until a mode arrives; only
            // SystemMode.Lut3D collapses it.
            Hidden3dLutMode = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode, true)
                .Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim(Visibility.Visible)
                .AddTo(Disposable);
        }

        public IReadOnlyReactiveProperty<bool> ShowOptionTitle { get; }

        public IReadOnlyReactiveProperty<bool> ShowOption { get; }

        public IReadOnlyReactiveProperty<bool> ShowOptionUblc { get; }

        public IReadOnlyReactiveProperty<bool> ShowAnalogOptionB { get; }

        public IReadOnlyReactiveProperty<bool> ShowMadiOption { get; }

        public IReadOnlyReactiveProperty<bool> ShowDanteOption { get; }

        public IReadOnlyReactiveProperty<Visibility> Hidden3dLutMode { get; }

        /// <summary>
        /// The region manager is assigned from outside and stays null until then; Initialize
        /// dereferences it without a check.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        private void Initialize()
        {
            // The D2 format pads the id to two digits, so ids 0 to 3 target Emb1OutputRegion00
            // through Emb1OutputRegion03.
            for (int id = 0; id < 4; id++)
            {
                var outputRegion = $"Emb1OutputRegion{id:D2}";
                RegionManager.RequestNavigate(outputRegion, "OutputGroupStatusView",
                    new NavigationParameters
                    {
                        { "id", id },
                        { "category", AudioCategory.Embedded1 }
                    });
            }
            // The second embedded group mirrors the first, with the Embedded2 category.
            for (int id = 0; id < 4; id++)
            {
                var outputRegion = $"Emb2OutputRegion{id:D2}";
                RegionManager.RequestNavigate(outputRegion, "OutputGroupStatusView",
                    new NavigationParameters
                    {
                        { "id", id },
                        { "category", AudioCategory.Embedded2 }
                    });
            }
            // Each of the two ids fills four regions: HDMI, AES, the slot AES option and the
            // AesUblc option. For example, id 1 fills HdmiOutputRegion01, AesOutputRegion01,
            // OptionOutputRegion01 and OptionUblcOutputRegion01.
            for (int id = 0; id < 2; id++)
            {
                var outputRegion = $"HdmiOutputRegion{id:D2}";
                RegionManager.RequestNavigate(outputRegion, "OutputGroupStatusView",
                    new NavigationParameters
                    {
                        { "id", id },
                        { "category", AudioCategory.Hdmi }
                    });

                outputRegion = $"AesOutputRegion{id:D2}";
                RegionManager.RequestNavigate(outputRegion, "OutputGroupStatusView",
                    new NavigationParameters
                    {
                        { "id", id },
                        { "category", AudioCategory.Aes }
                    });

                // This loop fills only OptionOutputRegion00 and 01, so the remaining option
                // regions are filled after the loop.
                outputRegion = $"OptionOutputRegion{id:D2}";
                RegionManager.RequestNavigate(outputRegion, "OutputGroupStatusView",
                    new NavigationParameters
                    {
                        { "id", id },
                        { "category", AudioCategory.OptAes }
                    });

                outputRegion = $"OptionUblcOutputRegion{id:D2}";
                RegionManager.RequestNavigate(outputRegion, "OutputGroupStatusView",
                    new NavigationParameters
                    {
                        { "id", id },
                        { "category", AudioCategory.OptAesUblc }
                    });
            }
            // This call continues the option region numbering at 02 but sends id 0 with the
            // OptAnalog category.
            RegionManager.RequestNavigate("OptionOutputRegion02", "OutputGroupStatusView",
                new NavigationParameters
                {
                    { "id", 0 },
                    { "category", AudioCategory.OptAnalog }
                });
            // The MADI and Dante views receive no navigation parameters.
            RegionManager.RequestNavigate("OptionOutputRegion03", "OutputMadiStatusView");
            RegionManager.RequestNavigate("OptionOutputRegion04", "OutputDanteStatusView");
        }

        /// <summary>
        /// No guard exists, so every arrival at this view requests navigation for every region
        /// again.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Initialize();
        }

        /// <summary>
        /// Returning true makes Prism reuse this instance for any navigation request to the view,
        /// so OnNavigatedTo runs again on the same object.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Leaving does nothing, so the reactive flags keep running until Disposable is disposed.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
