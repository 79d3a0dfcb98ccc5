/*
 * Backs a gamut status panel for either the input or the output HDMI terminal, chosen by the
 * SelectId passed as the "index" navigation parameter. On navigation it stores that terminal in
 * Id, then makes one Prism navigation per GamutId, loading GamutStatusItemView with both the gamut
 * and the terminal. IsShowColorSpace is Collapsed for the input terminal and Visible otherwise.
 */
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Video.Hdmi.Constants;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class GamutStatusViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        /// <summary>
        /// Terminal shown by this view. It starts as Input and is replaced in OnNavigatedTo, which
        /// in turn drives IsShowColorSpace.
        /// </summary>
        private IReactiveProperty<SelectId> Id { get; } = new ReactivePropertySlim<SelectId>(SelectId.Input);

        public IReadOnlyReactiveProperty<Visibility> IsShowColorSpace { get; }

        public HdmiMetadataOutputColorSpaceItem ColorSpaceStatus { get; }

        public IRegionManager RegionManager { get; set; }

        public GamutStatusViewModel()
        {
            var inputStatus = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
            var outputStatus = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

            var IsInput = Id.ObserveProperty(m => m.Value)
                            .Select(val => val == SelectId.Input)
                            .ToReadOnlyReactivePropertySlim()
                            .AddTo(Disposable);

            var IsEmbedded = inputStatus.ObserveProperty(m => m.Status)
                                        .Select(val => val == HdmiMetadataDetection.Emb)
                                        .ToReadOnlyReactivePropertySlim()
                                        .AddTo(Disposable);

            var Mode = outputStatus.ObserveProperty(m => m.Out)
                                   .ToReadOnlyReactivePropertySlim(HdmiMetadataOutput.Overwrite)
                                   .AddTo(Disposable);

            // Starts as Visible, then follows Id: Input gives Collapsed, and any other terminal
            // gives Visible.
            IsShowColorSpace = IsInput.ObserveProperty(m => m.Value)
                                      .Select(value => (value) ? Visibility.Collapsed : Visibility.Visible)
                                      .ToReadOnlyReactivePropertySlim(Visibility.Visible)
                                      .AddTo(Disposable);
            
            // Built over the output-terminal metadata only, whatever terminal Id holds.
            ColorSpaceStatus = new HdmiMetadataOutputColorSpaceItem(outputStatus);
        }

        private void Initialize()
        {
            // Each GamutId gets its own region, named from its alias plus "Status", so an alias A
            // targets region "AStatus". The return only skips the current item, so with no
            // RegionManager nothing is navigated.
            EnumHelper.GetCollection<GamutId>().ForEach(i =>
            {
                if (RegionManager == null) return;

                var page = i.GetEnumAlias() + "Status";

                var parameters = new NavigationParameters
                {
                    { "index", i },
                    { "terminal", Id.Value },
                };

                RegionManager.RequestNavigate(page, "GamutStatusItemView", parameters);
            });
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The cast throws if "index" is absent or not a SelectId. Id must be set before
            // Initialize so that each item receives the new terminal.
            Id.Value = (SelectId)navigationContext.Parameters["index"];

            Initialize();
        }

        /// <summary>
        /// Returning true lets Prism reuse this one instance for every navigation, whatever the
        /// index.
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
