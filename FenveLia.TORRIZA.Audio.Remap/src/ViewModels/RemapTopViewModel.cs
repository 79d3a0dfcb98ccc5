/*
 * Drives the remap top page: a row of buttons picks one of the five RemapTopId entries, and each
 * pick opens RemapView in "ContentRegion" with a RemapViewId under the "category" key. The
 * selection lives in Id, which the button model, Navigate and OnNavigatedTo all share. Reactive
 * properties built from UnitStatus decide whether the Embedded 2 and Option B buttons appear, and
 * supply the slot B name. The Option B pick is resolved from the slot B option at the moment of
 * the press, using the same four options that make its button visible.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using FenveLia.TORRIZA.Audio.Remap.Constants;
using FenveLia.TORRIZA.Audio.Remap.Properties;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Remap.ViewModels
{
    /// <summary>
    ///     リマップトップ操作のViewModelクラスです。
    /// </summary>
    public class RemapTopViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Current top selection. It starts at Emb1 and is written both by Navigate and by
        /// OnNavigatedTo.
        /// </summary>
        private IReactiveProperty<RemapTopId> Id { get; } = new ReactivePropertySlim<RemapTopId>(RemapTopId.Emb1);

        public RemapTopViewModel()
        {
            // The button model gets the shared Id and Navigate as its callback, so a press and the
            // highlighted button use the same state.
            SelectButton = new StatefulButtonViewModel<RemapTopId>(Id, Navigate);

            // SLOT-B IF種別オプションからスロットB有効無効更新情報を生成
            this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // SystemModeを監視し、 Embedded 2 表示を切り替え
            this.IsVisibilityEmb2 = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode, isPushCurrentValueAtFirst: true)
                .Select((val) =>
                {
                    // The current mode is pushed first, so Embedded 2 is hidden or shown before
                    // any mode change arrives. Every mode except 3D-LUT shows it.
                    if(val == SystemMode.Lut3D)    //3D-LUTモードの場合はFALSEを返す
                    {
                        return false;
                    }
                    return true;
                })
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.Default).AddTo(this.Disposable);

            // SLOT-B IF種別オプションの状態からスロットB有効無効表示を切り替え
            this.VisibilityOptionB = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select((val) =>
            {
                // Only the four options accepted by IsExistOptionB show the Option B button; any
                // other SlotBOption collapses it.
                return IsExistOptionB(val) ? Visibility.Visible : Visibility.Collapsed;
            })
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.Default).AddTo(this.Disposable);

            // SLOT-B スロット名を監視
            this.SlotBName = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SlotBName, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim(mode: ReactivePropertyMode.Default).AddTo(this.Disposable);
        }

        /// <summary>
        /// Set from outside through IRegionManagerAware. Navigate uses it without a null check, so
        /// it must be assigned before any button press or before OnNavigatedTo runs.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Stores the pick in Id first, then maps it to a RemapViewId. RemapViewModel.OnNavigatedTo
        /// casts the "category" value back to RemapViewId, so each request must pass that enum
        /// type.
        /// </summary>
        private void Navigate(RemapTopId index)
        {
            this.Id.Value = index;

            switch (index)
            {
                case RemapTopId.Emb1:
                    this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                        new NavigationParameters { { "category", RemapViewId.Embedded1 } });
                    break;
                case RemapTopId.Emb2:
                    this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                        new NavigationParameters { { "category", RemapViewId.Embedded2 } });
                    break;
                case RemapTopId.Aes:
                    this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                        new NavigationParameters { { "category", RemapViewId.Aes } });
                    break;
                // The target depends on the live slot B option, not on the button. For example,
                // Madi opens RemapViewId.Madi (0x0006). With any other option no request is made,
                // but Id has already changed.
                case RemapTopId.OptB:
                    if (this.StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.AesUbl)
                    {
                        this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                            new NavigationParameters { { "category", RemapViewId.AES_UBL } });
                    }
                    else if (this.StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Analog)
                    {
                        this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                            new NavigationParameters { { "category", RemapViewId.Analog } });
                    }
                    else if (this.StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Madi)
                    {
                        this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                            new NavigationParameters { { "category", RemapViewId.Madi } });
                    }
                    else if (this.StatusModel.Common.UnitStatus.SlotBOption == SlotBOption.Dante)
                    {
                        this.RegionManager.RequestNavigate("ContentRegion", "RemapView",
                            new NavigationParameters { { "category", RemapViewId.Dante } });
                    }
                    break;
                case RemapTopId.OptC:
                    // No page is opened for OptC; the content region stays as it is.
                    break;
                default:
                    // Any value outside the five members, for example (RemapTopId)7, throws.
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }

        /// <summary>
        /// Accepts only the strings "0" to "4", which match the numeric values of RemapTopId. Null,
        /// other strings and non-string values fall back to Emb1. Because of the as-cast, a boxed
        /// int 2 also yields Emb1.
        /// </summary>
        private RemapTopId GetId(object val)
        {
            switch (val as string)
            {
                case "0":
                    return RemapTopId.Emb1;
                case "1":
                    return RemapTopId.Emb2;
                case "2":
                    return RemapTopId.Aes;
                case "3":
                    return RemapTopId.OptB;
                case "4":
                    return RemapTopId.OptC;
                default:
                    return RemapTopId.Emb1;
            }
        }

        /// <summary>
        /// Keeps the visibility rule in step with the OptB branch of Navigate: the same four
        /// options show the button and have a page to open.
        /// </summary>
        private bool IsExistOptionB(SlotBOption opt)
        {
            switch(opt)
            {
                case SlotBOption.AesUbl:
                    return true;
                case SlotBOption.Analog:
                    return true;
                case SlotBOption.Madi:
                    return true;
                case SlotBOption.Dante:
                    return true;
                default:
                    return false;
            }
        }

        public IReadOnlyReactiveProperty<bool> IsVisibilityEmb2 { get; }
        public IReadOnlyReactiveProperty<Visibility> VisibilityOptionB { get; }

        public StatefulButtonViewModel<RemapTopId> SelectButton { get; }

        public IReadOnlyReactiveProperty<string> SlotBName { get; }

        /// <summary>
        /// Restores the selection from "selectId", then opens its content straight away, so
        /// arriving on the top page also fills the content region.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            this.Id.Value = this.GetId(navigationContext.Parameters["selectId"]);
            this.Navigate(this.Id.Value);
        }

        /// <summary>
        /// Returning true makes Prism reuse this instance, so each arrival runs OnNavigatedTo again
        /// on the same subscriptions.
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
