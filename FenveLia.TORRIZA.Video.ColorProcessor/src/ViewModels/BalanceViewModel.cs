/*
 * Supplies the balance editor with a content view model for one processor line and one
 * color-correction mode, both taken from the Prism navigation parameters "id" and "mode". The two
 * values are combined, and each new pair selects a ColorCorrector entry from the setting model and
 * wraps it in a fresh BalanceContentViewModel.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class BalanceViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; }
            = new ReactivePropertySlim<ProcessorLines>();

        private IReactiveProperty<ColorCorrectionMode> Mode { get; }
            = new ReactivePropertySlim<ColorCorrectionMode>();

        public BalanceViewModel() : base()
        {
            // DisposePreviousValue disposes the previous content object whenever a new pair
            // arrives, so changing line or mode leaves only one content object alive.
            this.Content = this.Index
                .CombineLatest(Mode, (index,mode) => (index, mode))
                .Select(x => new BalanceContentViewModel(this.SettingModel.Individuals[x.index].Video.ColorProcessor.ColorCorrector.ColorCorrector[x.mode]))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(this.Disposable);
        }

        public IReadOnlyReactiveProperty<BalanceContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            this.Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
            this.Mode.Value = (ColorCorrectionMode)navigationContext.Parameters["mode"];
            
            Console.WriteLine(EnumHelper.GetEnumAlias(this.Mode.Value, 0));
        }

        /// <summary>
        /// Prism reuses this view only when both line and mode equal the request, so a different
        /// mode for the same line gets its own instance.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) =>
            this.Index.Value == (ProcessorLines)navigationContext.Parameters["id"]
            && this.Mode.Value == (ColorCorrectionMode)navigationContext.Parameters["mode"];

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }
    }
}
