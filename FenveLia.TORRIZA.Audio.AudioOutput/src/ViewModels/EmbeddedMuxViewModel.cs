using System;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Behaviors;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    /// <summary>
    /// Hosts the vertical mux content for one processor line and fills the per-group regions
    /// OutputEmb0, OutputEmb1 and so on.
    /// </summary>
    public class EmbeddedMuxViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        #region ReactiveProperty
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>(ProcessorLines.FS1);
        #endregion

        public IReadOnlyReactiveProperty<EmbeddedMuxContentViewModel> Content { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EmbeddedMuxViewModel()
        {
            // A new content view model is built for each line the screen switches to.
            Content = Index
                .Select(val => new EmbeddedMuxContentViewModel(SettingModel.Individuals[val].Ancillary.VerticalMux))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        public IRegionManager RegionManager { get; set; }

        private void Initialize()
        {
            // The number of groups follows the selected line's mux count. Every region (as many as
            // the line with the most muxes) is navigated: one beyond the count gets channel -1 and
            // shows nothing, so no other line's group stays in it.
            var count = SettingModel.Common.Audio.Output.Embeddeds[Index.Value].Muxes.Count;
            var regions = SettingModel.Common.Audio.Output.Embeddeds.Values.Max(e => e.Muxes.Count);
            for (var i = 0; i < regions; i++)
            {
                // Without an injected region manager nothing is navigated and the group regions
                // stay empty.
                if (RegionManager == null) continue;
                var parameters = new NavigationParameters();
                parameters.Add("index", Index.Value);
                parameters.Add("channel", i < count ? i : -1);
                RegionManager.RequestNavigate($"OutputEmb{i}", "EmbeddedMuxItemView", parameters);
            }
        }
        /// <summary>Called when the implementing object is navigated to.</summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Index must be set before Initialize, because Initialize passes Index.Value on to
            // every group tile.
            Index.Value = (ProcessorLines)navigationContext.Parameters["index"];
            Initialize();
        }

        /// <summary>Called to determine if this instance can handle the navigation request.</summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>True if this instance accepts the navigation request; otherwise, false.</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Always true, so one instance is reused and only re-navigated with the new line.
            return true;
        }

        /// <summary>Called when the implementer is being navigated away from.</summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
