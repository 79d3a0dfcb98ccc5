/*
 * Builds the state behind a video top screen: a fixed set of popup controllers, and read-only
 * reactive properties that enable, activate or hide parts of that screen. Each popup controller
 * names the module, view and title to open, plus optional navigation parameters. The reactive
 * properties come from two live sources: the local settings' Editable value, and unit status
 * fields such as the slot A option, slot D option and system mode. Every pipeline is wired once in
 * the constructor and added to the inherited Disposable collection, so all subscriptions are
 * released together with that collection.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Local;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Windows;

namespace FenveLia.TORRIZA.Video.ViewModels
{
    /// <summary>
    /// Has only get-only properties, so every value is fixed or wired in the constructor, and
    /// changes reach the view through the reactive properties rather than through setters.
    /// </summary>
    public class VideoTopViewModel : ViewModelBase
    {
        /// <summary>
        /// Popups are created first and the reactive pipelines afterwards; Local must be assigned
        /// before the first ObserveProperty call on it, so that assignment has to stay ahead of the
        /// Editable pipelines.
        /// </summary>
        public VideoTopViewModel()
        {
            // Constant text set once; nothing updates it later.
            Header = "Video";

            // ポップアップ画面の登録
            Bypass = new PopupWindowController(new NotificationContent
            {
                ModuleName = "VideoBypassSelectModule",
                ViewName = "BypassSelectView",
                Title = "Bypass Select",
            });

            // Like Bypass and ReferenceSelect, this popup is built without NavigationParameters,
            // so only the module, view and title identify what opens.
            ColorProcessorSelect = new PopupWindowController(new NotificationContent
            {
                ModuleName = "VideoColorProcessorSourceModule",
                ViewName = "ColorProcessorSourceView",
                Title = "Color Processor Source Select",
            });

            ReferenceSelect = new PopupWindowController(new NotificationContent
            {
                ModuleName = "ReferenceSourceModule",
                ViewName = "ReferenceSourceView",
                Title = "Reference Select",
            });

            // ColorProcessor1 and ColorProcessor2 open the same module and view, and differ only
            // in the "id" entry (ProcessorLines.FS1 or FS2) and the title prefix. The prefix is
            // taken from EnumHelper.GetEnumAlias on the same enum value, which keeps the title and
            // the id in step.
            ColorProcessor1 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "ColorProcessorModule",
                ViewName = "ColorProcessorBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS1)} Color Processor",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS1 } },
            });

            // Mirrors ColorProcessor1 with FS2 used for both the title alias and the id.
            ColorProcessor2 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "ColorProcessorModule",
                ViewName = "ColorProcessorBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS2)} Color Processor",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS2 } },
            });

            // The converter pair follows the same pattern: one module and view, told apart only by
            // the "id" parameter.
            Converter1 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "ConverterModule",
                ViewName = "ConverterContentBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS1)} Converter",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS1 } },
            });
            
            Converter2 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "ConverterModule",
                ViewName = "ConverterContentBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS2)} Converter",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS2 } },
            });
            // The synchronizer pair repeats the pattern, with FS1 here and FS2 in Synchronizer2.
            Synchronizer1 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "SynchronizerModule",
                ViewName = "SynchronizerBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS1)} Synchronizer",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS1 } },
            });
            Synchronizer2 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "SynchronizerModule",
                ViewName = "SynchronizerBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS2)} Synchronizer",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS2 } },
            });

            // The ancillary pair also shares one module and view and differs by the "id" value.
            Ancillary1 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "AncillaryModule",
                ViewName = "AncirallyContentBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS1)} Ancillary Processor",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS1 } },
            });
            Ancillary2 = new PopupWindowController(new NotificationContent
            {
                ModuleName = "AncillaryModule",
                ViewName = "AncirallyContentBaseView",
                Title = $"{EnumHelper.GetEnumAlias(ProcessorLines.FS2)} Ancillary",
                NavigationParameters = new NavigationParameters { { "id", ProcessorLines.FS2 } },
            });

            // The input and output selection popups carry no parameters, like the other
            // single-instance popups below.
            SourceSelect = new PopupWindowController(new NotificationContent
            {
                ModuleName = "VideoSourceSelectModule",
                Title = "Input Select",
                ViewName = "SourceSelectView",
            });

            OutputSelect = new PopupWindowController(new NotificationContent
            {
                ModuleName = "VideoOutputSelectModule",
                Title = "Output Select",
                ViewName = "OutputSelectView",
            });

            VideoStatus = new PopupWindowController(new NotificationContent
            {
                ModuleName = "VideoStatusModule",
                Title = "Video Status",
                ViewName = "VideoStatusTopView",
            });

            LtcOutput = new PopupWindowController(new NotificationContent
            {
                ModuleName = "LtcOutputModule",
                Title = "LTC OUT",
                ViewName = "LtcOutputSourceView",
            });

            AncillaryStatus = new PopupWindowController(new NotificationContent
            {
                ModuleName = "AncillaryStatusModule",
                Title = "Ancillary Status",
                ViewName = "AncillaryStatusTopView",
            });

            TimingSetting = new PopupWindowController(new NotificationContent
            {
                ModuleName = "SystemPhaseModule",
                ViewName = "TimingSettingView",
                Title = "Timing Setting",
            });

            // HDMI IN and HDMI OUT share HdmiModule and HdmiContentBaseView and are told apart
            // only by the "index" entry: 0 here and 1 for HdmiOutSetting.
            HdmiSetting = new PopupWindowController(new NotificationContent
            {
                ModuleName = "HdmiModule",
                ViewName = "HdmiContentBaseView",
                Title = "HDMI IN",
                NavigationParameters = new NavigationParameters 
                {
                    {"index", 0},
                },
            });

            // Uses the key "index" with value 1, not the "id" key used by the FS1/FS2 popups.
            HdmiOutSetting = new PopupWindowController(new NotificationContent
            {
                ModuleName = "HdmiModule",
                ViewName = "HdmiContentBaseView",
                Title = "HDMI OUT",
                NavigationParameters = new NavigationParameters
                {
                    {"index", 1},
                },
            });

            // Local is read once from CoreModel, so the three Editable pipelines below keep
            // observing this instance. Each passes true to ObserveProperty, so the current
            // Editable value is pushed on subscription and at once replaces the initial false.
            // Worked cases: FS1 gives Fs1Editable true, Fs2Editable false and BothEditable true;
            // Both makes all three true; Inhibit makes all three false. BothEditable is true for
            // any value other than Inhibit, even when only one line is editable.
            Local = CoreModel.Local;

            // Converter1の表示可能状態取得
            Fs1Editable = Local
                .ObserveProperty(settings => settings.Editable, true)
                .Select(editables => editables == Editable.FS1 || editables == Editable.Both)
                .ToReadOnlyReactivePropertySlim(false)
                .AddTo(Disposable);

            // Converter2の表示可能状態取得
            Fs2Editable = Local
                .ObserveProperty(settings => settings.Editable, true)
                .Select(editables => editables == Editable.FS2 || editables == Editable.Both)
                .ToReadOnlyReactivePropertySlim(false)
                .AddTo(Disposable);

            // SynchronizerとAncillaryの表示可能状態取得
            BothEditable =Local
                .ObserveProperty(settings => settings.Editable, true)
                .Select(editables => editables != Editable.Inhibit)
                .ToReadOnlyReactivePropertySlim(false)
                .AddTo(Disposable);

            // Converterタブ使用可能状態
            var udcObserver = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.HasUdcOption, true)
                .ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
            // udcObserver follows HasUdcOption from unit status. Converter1Enabled is true only
            // when FS1 is editable and that option is present; for example, Editable FS1 with
            // HasUdcOption false gives false. CombineLatest yields a value only after both inputs
            // have produced one, and then recomputes whenever either changes; before that the
            // property holds false.
            Converter1Enabled = Fs1Editable.CombineLatest(udcObserver, (fs, udc) => fs & udc)
                .ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
            // Same combination for FS2: Editable Both or FS2 together with HasUdcOption true gives
            // true.
            Converter2Enabled = Fs2Editable.CombineLatest(udcObserver, (fs, udc) => fs & udc)
                .ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);

            // LTC Outタブ使用可能状態
            var slotDObserver = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotDOption, true)
                .Select(m => m == SlotDOption.DIn4Cbl)
                .ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
            // LTC output is enabled only when Editable is not Inhibit and SlotDOption is DIn4Cbl.
            // For example, Editable FS2 with DIn4Cbl gives true, while Inhibit with DIn4Cbl gives
            // false.
            LtcOutputEnabled = BothEditable.CombineLatest(slotDObserver, (edit, rp) => edit & rp)
                .ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);

            // Reference Select ボタンの有効状態
            Ex3GEnable = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotAOption, true)
                .Select(val => val == SlotAOption.Ex3G44R
                    ? ProcessSelectStatuses.Activate
                    : ProcessSelectStatuses.Deactivate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Ex3GEnable above activates only for Ex3G44R, whereas this one activates for any slot
            // A option other than None. The parameterless ToReadOnlyReactivePropertySlim starts at
            // the enum's default value, but the current option pushed on subscription replaces it
            // at once.
            Ex3GOrEx12GEnable = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotAOption, true)
                .Select(val => val != SlotAOption.None
                    ? ProcessSelectStatuses.Activate
                    : ProcessSelectStatuses.Deactivate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Activates for every slot A option except None and Ex12G06, so Ex12G06 gives
            // Deactivate here but Activate in Ex3GOrEx12GEnable.
            Ex3GOrSfpcEnable = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotAOption, true)
                .Select(val => val != SlotAOption.None && val != SlotAOption.Ex12G06
                    ? ProcessSelectStatuses.Activate
                    : ProcessSelectStatuses.Deactivate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Uses the same DIn4Cbl test as slotDObserver, but maps the result to
            // ProcessSelectStatuses and skips the Editable check that LtcOutputEnabled adds.
            Din4Enable = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotDOption, true)
                .Select(val => val == SlotDOption.DIn4Cbl
                    ? ProcessSelectStatuses.Activate
                    : ProcessSelectStatuses.Deactivate).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Passes CoreModel's TabVisibility straight through; Visible is the value held before
            // the first push.
            TabVisibility = CoreModel.ObserveProperty(m => m.TabVisibility, true)
                .ToReadOnlyReactivePropertySlim(Visibility.Visible).AddTo(Disposable);
            // Visible only in SystemMode.Default; any other mode collapses the bound element.
            IsSimul4K = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SystemMode, true)
                .Select(val => val == SystemMode.Default ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim(Visibility.Visible).AddTo(Disposable);

            // Visible in every mode except Lut3D, which makes this the looser of the two system
            // mode tests.
            IsNot3DLut = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SystemMode, true)
                .Select(val => val != SystemMode.Lut3D ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim(Visibility.Visible).AddTo(Disposable);
            // Boolean form of the Ex3GOrEx12GEnable test: true for any slot A option other than
            // None.
            OptionEnabled = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotAOption, true)
                .Select(val => val != SlotAOption.None).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Boolean form of the Ex3GOrSfpcEnable test: false for None and for Ex12G06.
            IsOptionIn = StatusModel.Common.UnitStatus.ObserveProperty(
                    m => m.SlotAOption, true)
                .Select(val => val != SlotAOption.None && val != SlotAOption.Ex12G06).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Copied from unit status without change, so a renamed slot A option shows up here as
            // soon as the status reports it.
            SlotAName = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotAName, true).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// ヘッダー
        /// </summary>
        public string Header { get; }

        /// <summary>
        /// タブの表示状態
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> TabVisibility { get; }

        /// <summary>
        /// 構成部品の取り込み
        /// </summary>
        private LocalSettings Local { get; }

        /// <summary>
        /// Bound to elements that appear only in SystemMode.Default.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> IsSimul4K { get; }
        public IReadOnlyReactiveProperty<Visibility> IsNot3DLut { get; }

        /// <summary>
        /// 使用可能状態定義
        /// </summary>
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> Ex3GEnable { get; }
        /// <summary>
        /// Activate for any slot A option other than None.
        /// </summary>
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> Ex3GOrEx12GEnable { get; }
        /// <summary>
        /// Activate for any slot A option other than None and Ex12G06.
        /// </summary>
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> Ex3GOrSfpcEnable { get; }
        /// <summary>
        /// Activate only when SlotDOption is DIn4Cbl.
        /// </summary>
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> Din4Enable { get; }

        /// <summary>
        /// モジュール登録　※プロパティがopenのものにはModuleName,ViewName,Titleを必ず設定する
        /// </summary>
        public PopupWindowController Bypass { get; }
        public PopupWindowController ColorProcessorSelect { get; }
        public PopupWindowController ReferenceSelect { get; }
        /// <summary>
        /// Properties ending in 1 and 2 hold the FS1 and FS2 variants of one module and view, which
        /// differ by their "id" navigation parameter.
        /// </summary>
        public PopupWindowController ColorProcessor1 { get; }
        public PopupWindowController ColorProcessor2 { get; }
        public PopupWindowController Converter1 { get; }
        public PopupWindowController Converter2 { get; }
        public PopupWindowController Synchronizer1 { get; }
        public PopupWindowController Synchronizer2 { get; }
        public PopupWindowController Ancillary1 { get; }
        public PopupWindowController Ancillary2 { get; }
        public PopupWindowController SourceSelect { get; }
        public PopupWindowController OutputSelect { get; }
        public PopupWindowController VideoStatus { get; }
        public PopupWindowController LtcOutput { get; }
        public PopupWindowController AncillaryStatus { get; }
        public PopupWindowController TimingSetting { get; }
        /// <summary>
        /// Shares its module and view with HdmiOutSetting, and differs only by "index" 0.
        /// </summary>
        public PopupWindowController HdmiSetting { get; }
        public PopupWindowController HdmiOutSetting { get; }


        /// <summary>
        /// Converter1の有効可否
        /// </summary>
        public IReadOnlyReactiveProperty<bool> Fs1Editable { get; }
        /// <summary>
        /// Converter2の有効可否
        /// </summary>
        public IReadOnlyReactiveProperty<bool> Fs2Editable { get; }
        /// <summary>
        /// SynchronizerおよびAncillaryの有効可否
        /// </summary>
        public IReadOnlyReactiveProperty<bool> BothEditable { get; }
        /// <summary>
        /// Converter1表示可否
        /// </summary>
        public IReadOnlyReactiveProperty<bool> Converter1Enabled { get; }
        /// <summary>
        /// Converter2表示可否
        /// </summary>
        public IReadOnlyReactiveProperty<bool> Converter2Enabled { get; }
        /// <summary>
        /// LTC Outの有効可否
        /// </summary>
        public IReadOnlyReactiveProperty<bool> LtcOutputEnabled { get; }
        /// <summary>
        /// Vid Optionカード搭載している場合
        /// </summary>
        public IReadOnlyReactiveProperty<bool> OptionEnabled { get; }
        /// <summary>
        /// Vid Optionカード入力限定仕様
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsOptionIn { get; }
        /// <summary>
        /// Vid Optionカード名、ユーザーが変更可能な為、その名称
        /// </summary>
        public IReadOnlyReactiveProperty<string> SlotAName { get; }
    }
}
