/*
 * Presents format conversion for one processor line as two child view models: a settings part
 * built from the line's converter settings and the unit status, and a status part built from the
 * line's converter status. It also exposes a flag that shows the conversion-source control only
 * for line FS1 in the default system mode. The line comes from the "id" navigation parameter, and
 * each change rebuilds both children while disposing the previous ones.
 */
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    /// <summary>
    /// Wraps the converter status's format in a VideoFormatStatusItem for display.
    /// </summary>
    public class FormatConvertStatusContentViewModel : BindableAndDisposableBase
    {
        public FormatConvertStatusContentViewModel(ConverterStatusModel model)
        {
            ConvertFormatStatus = new VideoFormatStatusItem(model.Format);
        }

        public VideoFormatStatusItem ConvertFormatStatus { get; }
    }

    public class FormatConvertViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Nullable so that, before any navigation, it holds null rather than a real line. While it
        /// is null, Setting and Status produce null instead of content for a default line.
        /// </summary>
        private IReactiveProperty<ProcessorLines?> Index { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public FormatConvertViewModel()
        {
            // Rebuilds the settings child for each new line. The line value is also passed in so
            // the child knows which line it edits.
            Setting = Index
                .Select(x =>
                {
                    if (x.HasValue)
                    {
                        return new FormatConvertSettingContentViewModel(
                            SettingModel.Individuals[x.Value].Video.Converter,
                            StatusModel.Common.UnitStatus,
                            x.Value);
                    }
                    else
                    {
                        return null;
                    }
                })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Builds the status child for the same line. DisposePreviousValue disposes the old
            // status child when the line changes.
            Status = Index
                .Select(x =>
                {
                    if (x.HasValue)
                    {
                        return new FormatConvertStatusContentViewModel(StatusModel.Individuals[x.Value].ConverterStatus);
                    }
                    else
                    {
                        return null;
                    }
                })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            var mode = StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            ShowConvSource = Index
                .CombineLatest(
                    mode,
                    (i, s) =>
                    {
                        // Both conditions are required. FS1 in pattern-generate mode gives
                        // Collapsed, and so does a null index, because a null index never equals
                        // FS1.
                        if (i == ProcessorLines.FS1 &&
                            s == SystemMode.Default)
                        {
                            return Visibility.Visible;
                        }
                        return Visibility.Collapsed;
                    })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        #region プロパティ

        public IReadOnlyReactiveProperty<FormatConvertSettingContentViewModel> Setting { get; }

        public IReadOnlyReactiveProperty<FormatConvertStatusContentViewModel> Status { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowConvSource { get; }

        #endregion プロパティ

        #region Prism.Regions.INavigationAware methods
        
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameter must be a boxed ProcessorLines. Assigning it here is what first makes
            // Setting and Status non-null.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Before the first navigation Index is null, so this returns false for every id.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
