/*
 * Shows one remap category, chosen by the "category" navigation parameter. It fills the numbered
 * regions "Remap00", "Remap01" and so on with RemapItemView, one region per four entries of the
 * matching remap settings list. It then sets the header text and which channel groups are visible.
 * OnNavigatedTo must store the category in Index before Initialize runs, because Initialize and
 * IsShowRemap both branch on that value.
 */
using System;
using System.Windows;
using FenveLia.TORRIZA.Audio.Remap.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using Prism.Regions;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Audio.Remap.ViewModels
{
    /// <summary>
    ///     リマップ操作のViewModelクラスです。
    /// </summary>
    public class RemapViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Current category. It stays Dummy until OnNavigatedTo sets it; Dummy matches no case in
        /// Initialize or IsShowRemap, so nothing changes.
        /// </summary>
        private IReactiveProperty<RemapViewId> Index { get; } = new ReactivePropertySlim<RemapViewId>(RemapViewId.Dummy);

        public RemapViewModel()
        {
            // Placeholder header text; Initialize replaces it for each known category.
            this.Hedder = new ReactiveProperty<string>("FS1");

            // All groups start visible until IsShowRemap sets them fenvelia category.
            this.IsShowCh5to8 = new ReactiveProperty<Visibility>(Visibility.Visible);
            // Shown or collapsed only through IsShowRemap.
            this.IsShowCh9to16 = new ReactiveProperty<Visibility>(Visibility.Visible);
            this.IsShowCh17to32 = new ReactiveProperty<Visibility>(Visibility.Visible);
        }

        /// <summary>
        /// Header text bound by the view and set per category in Initialize.
        /// </summary>
        public IReactiveProperty<string> Hedder { get; }
        public IReactiveProperty<Visibility> IsShowCh5to8 { get; }
        public IReactiveProperty<Visibility> IsShowCh9to16 { get; }
        public IReactiveProperty<Visibility> IsShowCh17to32 { get; }

        /// <summary>
        /// Set from outside. Initialize checks it for null on each request instead of failing.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Requests RemapItemView once for each group of four settings entries. Integer division
        /// drops a remainder: a list of 16 fills Remap00 to Remap03, and a list of 18 also fills
        /// four regions. The "channel" value passed is this group index, not an entry index.
        /// </summary>
        private void Initialize()
        {
            var remap = SettingModel.Common.Audio.Remap;
            switch (this.Index.Value)
            {
                case RemapViewId.Embedded1:
                    Hedder.Value = "FS 1";
                    for (int ch = 0; ch < (remap.Embedded1.Count / 4); ch++)
                    {
                        // With no region manager every request is skipped, but the header and
                        // visibility are still set below.
                        if (this.RegionManager is null) continue;
                        // The D2 format pads the group index to two digits, so group 3 targets
                        // region "Remap03".
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.Embedded1 } });
                    }
                    break;
                case RemapViewId.Embedded2:
                    Hedder.Value = "FS 2";
                    for (int ch = 0; ch < (remap.Embedded2.Count / 4); ch++)
                    {
                        if (this.RegionManager is null) continue;
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.Embedded2 } });
                    }
                    break;
                case RemapViewId.Aes:
                    Hedder.Value = "AES";
                    for (int ch = 0; ch < (remap.Aes.Count / 4); ch++)
                    {
                        if (this.RegionManager is null) continue;
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.Aes } });
                    }
                    break;
                // This category reads the Option list, and Analog below reads AnalogB; the list
                // names differ from the category names.
                case RemapViewId.AES_UBL:
                    Hedder.Value = "Option B (AES)";
                    for (int ch = 0; ch < (remap.Option.Count / 4); ch++)
                    {
                        if (this.RegionManager is null) continue;
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.AES_UBL } });
                    }
                    break;
                case RemapViewId.Analog:
                    Hedder.Value = "Option B (Analog)";
                    for (int ch = 0; ch < (remap.AnalogB.Count / 4); ch++)
                    {
                        if (this.RegionManager is null) continue;
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.Analog } });
                    }
                    break;
                case RemapViewId.Madi:
                    Hedder.Value = "Option B (MADI)";
                    for (int ch = 0; ch < (remap.Madi.Count / 4); ch++)
                    {
                        if (this.RegionManager is null) continue;
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.Madi } });
                    }
                    break;
                case RemapViewId.Dante:
                    Hedder.Value = "Option B (Dante)";
                    for (int ch = 0; ch < (remap.Dante.Count / 4); ch++)
                    {
                        if (this.RegionManager is null) continue;
                        this.RegionManager.RequestNavigate(string.Format("Remap{0:D2}", ch), "RemapItemView", navigationParameters: new NavigationParameters() { { "channel", ch }, { "remap", RemapViewId.Dante } });
                    }
                    break;
            }

            // Visibility is applied after all region requests, for the same category that chose
            // them.
            this.IsShowRemap(this.Index.Value);
        }

        /// <summary>
        /// Applies a fixed visibility table: Embedded1 and Embedded2 show the 5–8 and 9–16 groups,
        /// Aes and AES_UBL show only 5–8, Analog hides all three, and Madi and Dante show all
        /// three. Dummy or any unlisted value leaves the groups as they are.
        /// </summary>
        private void IsShowRemap(RemapViewId _id)
        {
            switch(_id)
            {
                case RemapViewId.Embedded1:
                    this.IsShowCh5to8.Value = Visibility.Visible;
                    this.IsShowCh9to16.Value = Visibility.Visible;
                    this.IsShowCh17to32.Value = Visibility.Collapsed;
                    break;
                case RemapViewId.Embedded2:
                    this.IsShowCh5to8.Value = Visibility.Visible;
                    this.IsShowCh9to16.Value = Visibility.Visible;
                    this.IsShowCh17to32.Value = Visibility.Collapsed;
                    break;
                case RemapViewId.Aes:
                    this.IsShowCh5to8.Value = Visibility.Visible;
                    this.IsShowCh9to16.Value = Visibility.Collapsed;
                    this.IsShowCh17to32.Value = Visibility.Collapsed;
                    break;
                case RemapViewId.AES_UBL:
                    this.IsShowCh5to8.Value = Visibility.Visible;
                    this.IsShowCh9to16.Value = Visibility.Collapsed;
                    this.IsShowCh17to32.Value = Visibility.Collapsed;
                    break;
                case RemapViewId.Analog:
                    this.IsShowCh5to8.Value = Visibility.Collapsed;
                    this.IsShowCh9to16.Value = Visibility.Collapsed;
                    this.IsShowCh17to32.Value = Visibility.Collapsed;
                    break;
                case RemapViewId.Madi:
                    this.IsShowCh5to8.Value = Visibility.Visible;
                    this.IsShowCh9to16.Value = Visibility.Visible;
                    this.IsShowCh17to32.Value = Visibility.Visible;
                    break;
                case RemapViewId.Dante:
                    this.IsShowCh5to8.Value = Visibility.Visible;
                    this.IsShowCh9to16.Value = Visibility.Visible;
                    this.IsShowCh17to32.Value = Visibility.Visible;
                    break;
            }
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameter must hold a boxed RemapViewId, as RemapTopViewModel sends it; any
            // other type makes this cast throw.
            this.Index.Value = (RemapViewId)navigationContext.Parameters["category"];
            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true reuses one instance, so every new category runs OnNavigatedTo and
            // Initialize again on it.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
