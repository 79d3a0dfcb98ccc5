/*
 * Drives the dynamic range page for one processor line chosen by the navigation id. OnNavigatedTo
 * stores that id in two reactive properties. The nullable one feeds Content, which builds a
 * DynamicRangeContentViewModel for the line. The other feeds three popup controllers whose
 * navigation parameters pass the same id on to the OOTF for HLG, Sony SDR and OOTF adjustment
 * detail views. The LUT and AHDR2 visibility flags follow the shared unit status rather than the
 * id, and every subscription is added to the base Disposable so it ends with the view model.
 */
using System;
using System.Reactive.Linq;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using Prism.Regions;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;

using FenveLia.TORRIZA.ViewBase.Models;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class DynamicRangeViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Starts at the default ProcessorLines value, so the three popup controllers are built
        /// once at construction for that value and rebuilt each time navigation changes the id.
        /// </summary>
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        /// <summary>
        /// Starts null, so Content stays null until the first navigation, while the popups already
        /// have controllers from construction.
        /// </summary>
        private IReactiveProperty<ProcessorLines?> NullableIndex { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public DynamicRangeViewModel()
        {
            // DisposePreviousValue disposes the earlier content view model whenever a new one
            // replaces it, so switching lines releases the old instance.
            this.Content = this.NullableIndex.Select(x =>
            {
                if (x != null)
                {
                    return new DynamicRangeContentViewModel(base.SettingModel.Individuals[x.Value].Video, base.StatusModel.Common);
                }
                else
                {
                    return null;
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);


            // The lambda ignores x and puts Index.Value into the id parameter; that is the id just
            // emitted, so the popup opens on the same line as the page.
            this.OotfView = Index.Select(x =>
            {
                var content = new NotificationContent
                {
                    ModuleName = "ColorProcessorModule",
                    Title = "OOTF for HLG Detail",
                    ViewName = "OotfForYGammaView",
                    NavigationParameters = new Prism.Regions.NavigationParameters()
                    {
                        { "id", Index.Value },
                    },
                };
                return new PopupWindowController(content);
            }).ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);

            this.SonySdrView = Index.Select(x =>
            {
                var content = new NotificationContent
                {
                    ModuleName = "ColorProcessorModule",
                    Title = "SDR (SONY) Detail",
                    ViewName = "SonySdrDetailView",
                    NavigationParameters = new Prism.Regions.NavigationParameters()
                    {
                        { "id", Index.Value },
                    },
                };
                return new PopupWindowController(content);
            }).ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);

            this.OotfSystemGammaView = Index.Select(x =>
            {
                var content = new NotificationContent
                {
                    ModuleName = "ColorProcessorModule",
                    Title = "OOTF Adjustment Detail",
                    ViewName = "OotfSystemGammaView",
                    NavigationParameters = new Prism.Regions.NavigationParameters()
                    {
                        { "id", Index.Value },
                    },
                };
                return new PopupWindowController(content);
            }).ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);
            // A single read-only property observes SystemMode and pushes the current value at
            // once; both LUT visibility selectors share it, so the visibilities are right from
            // construction and follow each mode change.
            var mv = base.StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(base.Disposable);

            this.Lut1DVisibility = mv.Select(val =>
            {
                // The 1D LUT controls show only in Hdx2 and Default modes; every other mode,
                // including any added later, collapses them.
                switch (val)
                {
                    case Enums.Common.SystemMode.Hdx2:
                    case Enums.Common.SystemMode.Default:
                        return System.Windows.Visibility.Visible;
                    default:
                        return System.Windows.Visibility.Collapsed;
                }
            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            this.Lut3DVisibility = mv.Select(val =>
            {
                // The 3D LUT controls show only in Lut3D, so the two LUT groups are never
                // visible together.
                switch (val)
                {
                    case Enums.Common.SystemMode.Lut3D:
                        return System.Windows.Visibility.Visible;
                    default:
                        return System.Windows.Visibility.Collapsed;
                }
            }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Same pattern for the AHDR2 option flag, starting from its current value: true maps
            // to Visible, false to Collapsed.
            this.ShowAhdr2Function = base.StatusModel.Common.UnitStatus.ObserveProperty(m => m.HasAhdr2Option, isPushCurrentValueAtFirst: true).Select(val =>
            {
                return val ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }).ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);

        }

        public IReadOnlyReactiveProperty<System.Windows.Visibility> Lut1DVisibility { get; }

        public IReadOnlyReactiveProperty<System.Windows.Visibility> Lut3DVisibility { get; }


        public IReadOnlyReactiveProperty<DynamicRangeContentViewModel> Content { get; }

        public IReadOnlyReactiveProperty<System.Windows.Visibility> ShowAhdr2Function { get; }

        public IReadOnlyReactiveProperty<PopupWindowController> OotfView { get; }

        public IReadOnlyReactiveProperty<PopupWindowController> SonySdrView { get; }

        public IReadOnlyReactiveProperty<PopupWindowController> OotfSystemGammaView { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The id parameter must be present and hold a ProcessorLines, or the cast throws;
            // re-sending the same id emits nothing, because ReactivePropertySlim skips equal
            // values.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            NullableIndex.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only when the requested id matches the stored one; before
            // any navigation Index holds the default line, so a request for that line matches even
            // a fresh instance.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        /// <summary>
        /// Nothing is reset on leaving, so the instance keeps its id and content for reuse.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }

}
