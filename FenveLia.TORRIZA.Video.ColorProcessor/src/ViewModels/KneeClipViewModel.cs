/*
 * Backs the knee and clip page for one processor line, chosen by the "id" navigation parameter.
 * Index feeds a content view model built on that line's Knee settings. Unit status flags decide
 * whether AHDR controls are enabled and whether the Sony knee section is shown.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{

    public class KneeClipViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; }
            = new ReactivePropertySlim<ProcessorLines>();

        public KneeClipViewModel() : base()
        {

            // Follows HasAhdrOption directly, so the bound controls change as soon as the unit
            // status reports the option.
            this.AhdrOptionEnable = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.HasAhdrOption)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // A new KneeClipContentViewModel is built for each line value and the previous one is
            // disposed, so only the current line's knee settings stay bound.
            this.Content = this.Index.Select(x => new KneeClipContentViewModel(this.SettingModel.Individuals[x].Video.ColorProcessor.Knee))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            var hasAhdr2 = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.HasAhdr2Option)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            var isLut1d = this.StatusModel.Common.UnitStatus
                .ObserveProperty(m => m.SystemMode)
                .Select(val => val == SystemMode.Default || val == SystemMode.Hdx2)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);

            // The Sony knee section is visible only when the unit has the AHDR2 option and the
            // system mode is Default or Hdx2. Any other mode, or a missing option, collapses it.
            this.ShowSonyKnee = hasAhdr2.CombineLatest(isLut1d, (ahdr2, lut1d) => ahdr2 && lut1d ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
        }

        public IReadOnlyReactiveProperty<bool> AhdrOptionEnable { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowSonyKnee { get; }
        public IReadOnlyReactiveProperty<KneeClipContentViewModel> Content { get; }


        /// <summary>
        /// Navigation only changes Index, and Content rebuilds from it through the pipeline set up
        /// in the constructor.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) =>
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        /// <summary>
        /// The same view instance is reused only for the same processor line.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) =>
            this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
