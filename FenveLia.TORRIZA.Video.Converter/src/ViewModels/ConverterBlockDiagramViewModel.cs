/*
 * Drives the converter block diagram for one processor line, which arrives as the "id" navigation
 * parameter. That line feeds the header text and a child content view model built from the line's
 * converter settings and delay status. Combined with the unit's system mode, it also decides
 * whether resizing is offered. Clicking a block runs ContentCallCommand, which marks that block as
 * enabled and, for most blocks, navigates the shared content region to the matching detail view
 * with the same line id. Navigating in always resets the content to format conversion.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Video.Converter.Constants;
using FenveLia.TORRIZA.Video.Converter.Views;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class ConverterBlockDiagramViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Backing field for RegionManager; it stays null until assigned, so navigation requests
        /// are skipped until then.
        /// </summary>
        private IRegionManager _regionManager;

        /// <summary>
        /// Carries the id of the clicked block; each execution is handled by NavigateContent.
        /// </summary>
        public ReactiveCommand<ConverterContentId> ContentCallCommand { get; } = new ReactiveCommand<ConverterContentId>();

        /// <summary>
        /// Processor line this diagram shows. It is set only in OnNavigatedTo, and every derived
        /// property below recomputes from it.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// Id of the block currently shown as active, starting at format conversion to match the
        /// view opened on entry.
        /// </summary>
        public IReactiveProperty<ConverterContentId> ContentEnable { get; } = new ReactivePropertySlim<ConverterContentId>(ConverterContentId.FormatConvert);

        public ConverterBlockDiagramViewModel()
        {
            ContentCallCommand.Subscribe(NavigateContent);

            ContentEnable.Value = ConverterContentId.FormatConvert;

            Header = Index.Select(val => EnumHelper.GetEnumAlias(val))
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Builds a fresh child view model for each new line. DisposePreviousValue disposes the
            // one it replaces, so switching lines does not leave the old child alive.
            Content = Index.Select(x =>
                    new ConverterBlockDiagramContentViewModel(
                        SettingModel.Individuals[x].Video.Converter,
                        StatusModel.Individuals[x].ConverterStatus.Delay))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Latest system mode of the unit, shared by the resize and visibility rules below so
            // each one reacts to mode changes as well as line changes.
            var mode = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // リサイズ
            CanResize = Index
                .CombineLatest(
                    mode,
                    (i, s) =>
                    {
                        // Resize is allowed on line FS1 in any mode, or on any line in
                        // pattern-generate mode. For example, a line other than FS1 in the default
                        // mode gives false.
                        if (i == ProcessorLines.FS1 ||
                            s == SystemMode.PatternGenerate)
                        {
                            return true;
                        }
                        return false;
                    })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Same rule as CanResize, expressed as visibility: Visible when resize is allowed,
            // otherwise Collapsed.
            ShowResize = Index
                .CombineLatest(
                    mode,
                    (i, s) =>
                    {
                        if (i == ProcessorLines.FS1)
                        {
                            return Visibility.Visible;
                        }
                        else if (s == SystemMode.PatternGenerate)
                        {
                            return Visibility.Visible;
                        }
                        return Visibility.Collapsed;
                    })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Uses the same FS1-or-pattern-generate rule as ShowResize, written as a named method.
            ShowOther = Index
                .CombineLatest(
                    mode,
                    ShowOtherMethod)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        private Visibility ShowOtherMethod(ProcessorLines index, SystemMode mode)
        {
            if (index == ProcessorLines.FS1)
            {
                return Visibility.Visible;
            }
            if (mode == SystemMode.PatternGenerate)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        /// <summary>
        /// Records the chosen block first, so the highlight moves even for blocks that open no
        /// view. It then asks the content region to show that block's view, passing the current
        /// line as "id".
        /// </summary>
        private void NavigateContent(ConverterContentId contentId)
        {
            ContentEnable.Value = contentId;

            switch (contentId)
            {
                // These blocks only update ContentEnable; the content region keeps whatever view
                // it already shows.
                case ConverterContentId.DivisionConvert:
                case ConverterContentId.MultiEnhance:
                case ConverterContentId.LevelConvert:
                    break;

                case ConverterContentId.Detail1:
                    // The null-conditional call means nothing navigates while RegionManager is
                    // unassigned, but ContentEnable has still changed.
                    RegionManager?.RequestNavigate(LocalRegionNames.ContentRegion, nameof(Detail1View), new NavigationParameters
                    {
                        {
                            "id", Index.Value
                        },
                    });
                    break;

                case ConverterContentId.Detail2NR:
                    RegionManager?.RequestNavigate(LocalRegionNames.ContentRegion, nameof(Detail2NrConvertView), new NavigationParameters
                    {
                        {
                            "id", Index.Value
                        },
                    });
                    break;

                case ConverterContentId.FormatConvert:
                    RegionManager?.RequestNavigate(LocalRegionNames.ContentRegion, nameof(FormatConvertView), new NavigationParameters
                    {
                        {
                            "id", Index.Value
                        },
                    });
                    break;

                case ConverterContentId.Delay:
                    RegionManager?.RequestNavigate(LocalRegionNames.ContentRegion, nameof(DelayView), new NavigationParameters
                    {
                        {
                            "id", Index.Value
                        },
                    });
                    break;

                case ConverterContentId.Resize:
                    RegionManager?.RequestNavigate(LocalRegionNames.ContentRegion, nameof(ResizeView), new NavigationParameters
                    {
                        {
                            "id", Index.Value
                        },
                    });
                    break;

                default:
                    // Any id not handled above is rejected rather than silently ignored.
                    throw new ArgumentOutOfRangeException(nameof(contentId), contentId, null);
            }
        }

        #region プロパティ

        public IReadOnlyReactiveProperty<bool> CanResize { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowResize { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowOther { get; }

        public IReadOnlyReactiveProperty<string> Header { get; }

        public IReadOnlyReactiveProperty<ConverterBlockDiagramContentViewModel> Content { get; }

        #endregion プロパティ
        #region Prism.Regions.INavigationAware methods


        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameter must be a boxed ProcessorLines. Index is set before NavigateContent
            // runs so that the content view receives the new line, not the old one.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            NavigateContent(ConverterContentId.FormatConvert);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Lets navigation reuse this instance only for the same line; a request for a
            // different line does not match this instance.
            if (Index.Value == (ProcessorLines)navigationContext.Parameters["id"])
            {
                return true;
            }
            return false;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion

        #region IRegionManagerAware

        public IRegionManager RegionManager
        {
            get => _regionManager;
            // SetProperty stores the value and raises a change notification only when a different
            // instance is assigned.
            set => SetProperty(ref _regionManager, value);
        }

        #endregion

      
    }
}
