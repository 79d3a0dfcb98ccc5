/*
 * Binds the HDMI metadata output settings in the shared setting model to UI controls, and exposes
 * related status. The constructor wires each control to a property of
 * SettingModel.Common.Video.OutputHdmiMeta, using stateful buttons, a combo box or two-way
 * synchronized reactive properties. It derives enable flags from the Out and Overwrite values.
 * Integer model values are converted for display. On navigation, the "index" parameter selects the
 * instance, and Initialize fills one region per GamutId with a gamut item view.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels
{
    public class HdmiMetadataSettingsViewModel : ViewModelBase, IRegionManagerAware, INavigationAware
    {
        public HdmiMetadataSettingsViewModel()
        {
            // Holds SelectId.Input only until OnNavigatedTo overwrites it with the navigation
            // parameter.
            Index =
                new ReactivePropertySlim<SelectId>(SelectId.Input);


            // The commands must exist before the constructor subscribes the model's reset methods
            // to them below.
            SetDispLumiMaxUnityCommand = new ReactiveCommand();
            SetDispLumiMinUnityCommand = new ReactiveCommand();
            SetMaxCllUnityCommand = new ReactiveCommand();
            SetMaxFallUnityCommand = new ReactiveCommand();

            {
                var model = SettingModel.Common.Video.OutputHdmiMeta;

                {
                    Out = new StatefulButtonViewModel<HdmiMetadataOutput>(
                        model.ObserveProperty(m => m.Out),
                        value => { model.Out = value; });
                }

                {
                    OverwriteMode = new StatefulButtonViewModel<HdmiMetadataOverwrite>(
                        model.ObserveProperty(m => m.Overwrite),
                        value => { model.Overwrite = value; });
                }

                {
                    // True only while Out equals HdmiMetadataOutput.Overwrite.
                    IsOverwrite = model.ObserveProperty(m => m.Out)
                        .Select(val =>
                            val == HdmiMetadataOutput.Overwrite)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable);

                    var items = EnumHelper.GetCollection<HdmiMetadataEotf>().Select(element => new ComboBoxItemViewModel<HdmiMetadataEotf>
                    {
                        Index = element,
                        Display = element.GetEnumAlias()
                    });

                    Eotf = new ComboBoxViewModel<HdmiMetadataEotf>(items,
                        model.ToReactivePropertyAsSynchronized(m => m.Eotf).AddTo(Disposable));


                    IsReplaceManual = model.ObserveProperty(m => m.Overwrite)
                        .Select(val =>
                            val == HdmiMetadataOverwrite.Manual)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable);

                    // True only when both flags are true. For example, Out set to Overwrite with
                    // Overwrite set to anything other than Manual yields false. CombineLatest
                    // waits until each source has produced a value.
                    IsManualSetEnabled = IsOverwrite.CombineLatest(IsReplaceManual, (o, m) => o && m)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable);
                }

                {
                    // The two-way sync widens the model's int to decimal for display. Writing back
                    // truncates toward zero, so 12.9 is stored as 12.
                    DispLumiMax = model.ToReactivePropertyAsSynchronized(m => m.DispLumiMax, Convert, ConvertBack)
                        .AddTo(Disposable);

                    // Executing the command calls the model's reset method with the command
                    // parameter.
                    SetDispLumiMaxUnityCommand.Subscribe(model.DispLumiMaxReset);
                }

                {
                    // The model stores DispLumiMin in units of 0.0001, so a model value of 50
                    // displays as 0.005.
                    DispLumiMin = model.ToReactivePropertyAsSynchronized(m => m.DispLumiMin,
                            ConvertForDispLumiMin, ConvertBackForDispLumiMin)
                        .AddTo(Disposable);

                    SetDispLumiMinUnityCommand.Subscribe(model.DispLumiMinReset);
                }

                {
                    MaxFall = model.ToReactivePropertyAsSynchronized(m => m.MaxFall, Convert, ConvertBack)
                        .AddTo(Disposable);

                    SetMaxFallUnityCommand.Subscribe(model.MaxFallReset);


                    MaxCll = model.ToReactivePropertyAsSynchronized(m => m.MaxCll, Convert, ConvertBack)
                        .AddTo(Disposable);

                    SetMaxCllUnityCommand.Subscribe(model.MaxCllReset);
                }

                #region Status

                var inStatus = StatusModel.Common.VideoTerminalsStatus.InHdmiMeta;
                var outStatus = StatusModel.Common.VideoTerminalsStatus.OutHdmiMeta;

                {
                    inStatus.ObserveProperty(m => m.Status)
                        .Select(val => val == HdmiMetadataDetection.Ok)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable);

                    // Holds default(HdmiMetadataGamut) until the model's Gamut value arrives, and
                    // then follows it.
                    var status = model.ObserveProperty(m => m.Gamut)
                        .ToReadOnlyReactivePropertySlim(default(HdmiMetadataGamut))
                        .AddTo(Disposable);

                    Gamut = new StatefulButtonViewModel<HdmiMetadataGamut>(
                        status,
                        value => { model.Gamut = value; });

                    // Color space comes from the output terminal status, not from the settings
                    // model.
                    ColorSpace = new HdmiMetadataOutputColorSpaceItem(outStatus);
                }

                #endregion
            }
        }

        private void Initialize()
        {
            // Each GamutId alias plus "Setting" names a target region, for example alias X gives
            // region "XSetting". The same id goes along as "index". Nothing happens while
            // RegionManager is null.
            EnumHelper.GetCollection<GamutId>()
                .ForEach(i => RegionManager?.RequestNavigate(i.GetEnumAlias() + "Setting", "GamutSettingItemView",
                    new NavigationParameters {{"index", i}}));
        }


        /// <summary>
        /// Model to display, for example 25 becomes 0.0025.
        /// </summary>
        private static double ConvertForDispLumiMin(int value)
        {
            return value * 0.0001d;
        }

        /// <summary>
        /// Display to model. Rounding instead of casting keeps a scaled result such as 24.9999 from
        /// becoming 24.
        /// </summary>
        private static int ConvertBackForDispLumiMin(double value)
        {
            return (int) Math.Round(value * 10000);
        }

        /// <summary>
        /// Used for DispLumiMax, MaxFall and MaxCll, whose model values are whole numbers shown
        /// unscaled.
        /// </summary>
        private static decimal Convert(int value)
        {
            return value;
        }

        /// <summary>
        /// The cast drops any fraction the user typed instead of rounding it.
        /// </summary>
        private static int ConvertBack(decimal value)
        {
            return (int) value;
        }


        private IReactiveProperty<SelectId> Index { get; }

        public StatefulButtonViewModel<HdmiMetadataOutput> Out { get; }

        public StatefulButtonViewModel<HdmiMetadataOverwrite> OverwriteMode { get; }

        public IReadOnlyReactiveProperty<bool> IsOverwrite { get; }

        public IReadOnlyReactiveProperty<bool> IsReplaceManual { get; }

        public IReadOnlyReactiveProperty<bool> IsManualSetEnabled { get; }

        public ComboBoxViewModel<HdmiMetadataEotf> Eotf { get; }

        public IReactiveProperty<decimal> DispLumiMax { get; }

        public IReactiveProperty<double> DispLumiMin { get; }

        public IReactiveProperty<decimal> MaxFall { get; }

        public IReactiveProperty<decimal> MaxCll { get; }

        public ReactiveCommand SetDispLumiMaxUnityCommand { get; }

        public ReactiveCommand SetDispLumiMinUnityCommand { get; }

        public ReactiveCommand SetMaxCllUnityCommand { get; }

        public ReactiveCommand SetMaxFallUnityCommand { get; }

        public StatefulButtonViewModel<HdmiMetadataGamut> Gamut { get; }

        public HdmiMetadataOutputColorSpaceItem ColorSpace { get; }

        /// <summary>
        /// Set from outside through IRegionManagerAware. It must be assigned before OnNavigatedTo,
        /// or Initialize navigates nothing.
        /// </summary>
        public IRegionManager RegionManager { get; set; }


        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The "index" parameter must be a boxed SelectId. If it is missing, unboxing null
            // throws.
            Index.Value = (SelectId) navigationContext.Parameters["index"];

            // Region navigation runs again on every navigation to this instance, not only the
            // first.
            Initialize();
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for navigation requests carrying the same index. Any
            // other index produces a new view model.
            return Index.Value == (SelectId) navigationContext.Parameters["index"];
        }

        /// <summary>
        /// Leaving the view tears nothing down. Subscriptions stay in Disposable.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
