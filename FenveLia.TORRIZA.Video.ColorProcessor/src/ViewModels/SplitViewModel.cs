/*
 * Backs the split view for one processor line chosen by navigation. OnNavigatedTo sets Index from
 * the "id" parameter, Index feeds SelectItem to build a fresh SplitContentViewModel over that
 * line's video settings, and DisposePreviousValue disposes the one it replaces. Separately, unit
 * status drives Is3DLutMode and IsShowAreaMarker, which hides the area marker unless an AHDR
 * option is fitted outside 3D LUT mode.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status;
using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Video.ColorProcessor.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using static FenveLia.TORRIZA.Core.Constants.ProcessorLines;
using static FenveLia.TORRIZA.Enums.Common.SystemMode;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class SplitViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Starts at the default line, and ReactivePropertySlim pushes its current value on
        /// subscribe, so Content holds a view model before any navigation arrives.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; }
            = new ReactivePropertySlim<ProcessorLines>(default(ProcessorLines));
        public SplitViewModel()
        {
            Content = Index
                .Select(SelectItem)
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            {
                var status = StatusModel.Common.UnitStatus;
                var hasAhdr  = status.ObserveProperty(m => m.HasAhdrOption).ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
                var hasAhdr2 = status.ObserveProperty(m => m.HasAhdr2Option).ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
                // SystemMode Lut3D is the only value treated as 3D LUT mode.
                Is3DLutMode = status.ObserveProperty(m => m.SystemMode)
                    .Select(val => val == Lut3D)
                    .ToReadOnlyReactivePropertySlim(false)
                    .AddTo(Disposable);

                var is3DLUt = Is3DLutMode;
                // Shown only when either AHDR option is fitted and not in 3D LUT mode; e.g.
                // HasAhdr2Option true with mode Lut3D gives Collapsed. Visible holds only until all
                // three sources have a value.
                IsShowAreaMarker = hasAhdr.CombineLatest(hasAhdr2, is3DLUt, (ahdr, ahdr2, lut) => (ahdr || ahdr2) && !lut ? Visibility.Visible : Visibility.Collapsed)
                    .ToReadOnlyReactivePropertySlim(Visibility.Visible)
                    .AddTo(Disposable);
            }
        }

        /// <summary>
        /// Reads the line's entry from SettingModel.Individuals by key, and passes the common unit
        /// status along with that line's video settings.
        /// </summary>
        private SplitContentViewModel SelectItem(ProcessorLines x)
        {
             return new SplitContentViewModel(SettingModel.Individuals[x].Video, StatusModel.Common.UnitStatus);
        }

        public IReadOnlyReactiveProperty<SplitContentViewModel> Content { get; }
        public IReadOnlyReactiveProperty<bool> Is3DLutMode { get; }
        public IReadOnlyReactiveProperty<Visibility> IsShowAreaMarker { get; }

        /// <summary>
        /// The unboxing cast throws unless "id" holds a boxed ProcessorLines value.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
            => Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        /// <summary>
        /// Returning true only for the line already shown lets Prism reuse this instance for that
        /// id and create a separate one for any other line.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
            => Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
