using System;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output;
using ReactiveProperty = Reactive.Bindings.ReactiveProperty;
using FenveLia.TORRIZA.Enums.Audio;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    /// <summary>
    /// Hosts one embedded mux group tile, chosen by the processor line and channel passed in
    /// navigation.
    /// </summary>
    public class EmbeddedMuxItemViewModel : ViewModelBase, INavigationAware
    {
        #region ReactiveProperty
        private IReactiveProperty<int> Channel { get; } = new ReactivePropertySlim<int>(-1);
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>(ProcessorLines.FS1);
        #endregion

        public IReadOnlyReactiveProperty<EmbeddedMuxItemContentViewModel> Content { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EmbeddedMuxItemViewModel()
        {
            var model = SettingModel.Common.Audio.Output.Embeddeds;
            // Content is rebuilt whenever the line or channel changes, so the tile always reflects
            // the current pair.
            Content = Observable.CombineLatest(Index, Channel, (index, channel) =>
            {
                // Channel is -1 until the first navigation and for a region beyond the line's mux
                // count, so Content is null (the tile shows nothing) and no model item is touched.
                if (channel == -1) return null;
                switch (index)
                {
                    case ProcessorLines.FS1:
                        return new EmbeddedMuxItemContentViewModel(model[index].Muxes[channel]);
                    case ProcessorLines.FS2:
                        return new EmbeddedMuxItemContentViewModel(model[index].Muxes[channel]);
                    // Only the FS1 and FS2 lines have embedded mux data here; any other
                    // line throws.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(index), index, null);
                }
            })
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>Called when the implementing object is navigated to.</summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameters must be present and of these exact types, or the casts throw.
            Channel.Value = (int)navigationContext.Parameters["channel"];
            Index.Value = (ProcessorLines)navigationContext.Parameters["index"];
        }

        /// <summary>Called to determine if this instance can handle the navigation request.</summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>True if this instance accepts the navigation request; otherwise, false.</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // A cached view is reused only for the same channel and line, so each region keeps its
            // own group.
            return Channel.Value == (int)navigationContext.Parameters["channel"] 
                   && Index.Value == (ProcessorLines)navigationContext.Parameters["index"];
        }

        /// <summary>Called when the implementer is being navigated away from.</summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
