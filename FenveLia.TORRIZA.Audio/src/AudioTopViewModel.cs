/*
 * Builds the view model for the audio top screen. It holds a fixed set of popup launchers, each
 * naming a module, view and title, some with a "category" or "index" navigation parameter, plus
 * read-only reactive properties derived from unit status and settings. The constructor subscribes
 * to the slot B and slot C option cards, the two AES input terminals, the two option AES terminals
 * and the system mode. It turns them into enable flags, Activate/Disable terminal statuses and
 * visibility values. Two selector methods run inside CombineLatest only to write channel-count
 * labels, and both count terminals through GetIOChannelNum.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using StatusEnums = FenveLia.TORRIZA.Enums.Common;

namespace FenveLia.TORRIZA.Audio.ViewModels
{
    /// <summary>
    /// オーディオ画面のViewModel
    /// </summary>
    public class AudioTopViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing fields for the four channel labels. Inside this class they are written only by
        /// the two selector methods, through the public setters. Values are "8Ch", "4Ch" or an
        /// empty string, and "32Ch" for the option pair.
        /// </summary>
        private string _aesInChNum;
        private string _aesOutChNum;
        private string _optionInChNum;
        private string _optionOutChNum;

        /// <summary>
        /// AUDIOボタンの表示用
        /// </summary>
        public string Header { get; }

        /// <summary>
        /// Mirrors CoreModel.TabVisibility, with its current value pushed first so the binding has
        /// a value from the start.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> TabVisibility { get; }

        /// <summary>
        /// Input popups. AudioInput, InputFS1, InputFS2 and InputAes all open AudioInputView and
        /// differ only in their "category" parameter, which AudioInput leaves out. InputOption
        /// opens a separate view.
        /// </summary>
        public PopupWindowController AudioInput { get; }
        public PopupWindowController InputFS1 { get; }
        public PopupWindowController InputFS2 { get; }
        public PopupWindowController InputAes { get; }
        public PopupWindowController InputOption { get; }

        /// <summary>
        /// Output popups. AudioOutput has empty parameters, the two FS entries pass an "index", and
        /// OutputOption passes a "category".
        /// </summary>
        public PopupWindowController AudioOutput { get; }
        public PopupWindowController OutputFs1 { get; }
        public PopupWindowController OutputFs2 { get; }
        public PopupWindowController OutputOption { get; }

        /// <summary>
        /// Popups for system, mapping, status, conversion, gain, HDMI, delay and source settings.
        /// Several share a module and view and are told apart only by their navigation parameters.
        /// </summary>
        public PopupWindowController AudioSystem { get; }
        public PopupWindowController ExRemap { get; }
        public PopupWindowController InputStatus { get; }
        public PopupWindowController OutputStatus { get; }
        public PopupWindowController SampleRateConvert { get; }
        public PopupWindowController Gain { get; }
        public PopupWindowController Embedded2Gain { get; }
        public PopupWindowController AesGain { get; }
        public PopupWindowController OptionGain { get; }
        public PopupWindowController HdmiOut { get; }
        public PopupWindowController InputDelay { get; }
        public PopupWindowController OutputDelay { get; }
        public PopupWindowController OutputDelayFs2 { get; }
        public PopupWindowController OutputDelayAes { get; }
        public PopupWindowController SourceSelect { get; }
        public PopupWindowController Remap { get; }

        /// <summary>
        /// Activate or Disable per direction. The AES pair depends on the AES input terminal
        /// settings and slot card types. The option pair is assigned twice in the constructor, and
        /// the second assignment is the one exposed.
        /// </summary>
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> AesTerminalInput { get; }
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> AesTerminalOutput { get; }
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> OptionTerminalInput { get; }
        public IReadOnlyReactiveProperty<ProcessSelectStatuses> OptionTerminalOutput { get; }

        /// <summary>
        /// Visibility for elements that must be hidden in the Lut3D system mode.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> Hidden3dLutMode { get; }

        /// <summary>
        /// Slot B card flags used to enable option controls. Each flag comes from its own
        /// subscription to SlotBOption.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> OptionEnabled { get; }
        public IReadOnlyReactiveProperty<bool> InputOptionEnabled { get; }
        public IReadOnlyReactiveProperty<bool> OutputOptionEnabled { get; }

        /// <summary>
        /// Label for AES input channels, set through SetProperty like the other three labels below.
        /// </summary>
        public string AesInChNum
        {
            get { return _aesInChNum; }
            set { SetProperty(ref _aesInChNum, value); }
        }

        /// <summary>
        /// Label for AES output channels. It is "8Ch" whenever an AesUblc card is present in slot B
        /// or slot C.
        /// </summary>
        public string AesOutChNum
        {
            get { return _aesOutChNum; }
            set { SetProperty(ref _aesOutChNum, value); }
        }

        /// <summary>
        /// Label for option input channels. It depends on the slot B card and, for AesUbl, on the
        /// option terminal directions.
        /// </summary>
        public string OptionInChNum
        {
            get { return _optionInChNum; }
            set { SetProperty(ref _optionInChNum, value); }
        }

        /// <summary>
        /// Label for option output channels, computed together with OptionInChNum in one selector.
        /// </summary>
        public string OptionOutChNum
        {
            get { return _optionOutChNum; }
            set { SetProperty(ref _optionOutChNum, value); }
        }

        /// <summary>
        /// Mirrors the unit's SlotBName status property.
        /// </summary>
        public IReadOnlyReactiveProperty<string> SlotBName { get; }

        /// <summary>
        /// Popups are built first, then the reactive chains. The chains must keep their order:
        /// OptionTerminalInput/Output are built from isOptionTrue and the terminals before the
        /// later reassignment reads them, and terminal1/terminal2 must exist before the label
        /// selector uses them.
        /// </summary>
        public AudioTopViewModel()
        {
            // Fixed caption for the AUDIO button; it never changes after construction.
            Header = "Audio";

            // Empty NavigationParameters: this entry reaches AudioInputView with no "category",
            // unlike the three entries that follow.
            this.AudioInput = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioInputModule",
                    ViewName = "AudioInputView",
                    Title = "Audio Input",
                    NavigationParameters = new NavigationParameters(),
                });
            // Passes AudioCategory.Embedded1 under "category" so the shared AudioInputView opens
            // on the FS 1 input.
            this.InputFS1 = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioInputModule",
                    ViewName = "AudioInputView",
                    Title = "FS 1 Audio Input",
                    NavigationParameters = new NavigationParameters()
                    {
                                { "category", AudioCategory.Embedded1 },
                    },
                });
            this.InputFS2 = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioInputModule",
                    ViewName = "AudioInputView",
                    Title = "FS 2 Audio Input",
                    NavigationParameters = new NavigationParameters()
                    {
                                { "category", AudioCategory.Embedded2 },
                    },
                });
            this.InputAes = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioInputModule",
                    ViewName = "AudioInputView",
                    Title = "AES Audio Input",
                    NavigationParameters = new NavigationParameters()
                    {
                                { "category", AudioCategory.Aes },
                    },
                });
            // No NavigationParameters are set here, so this popup gets whatever
            // NotificationContent holds by default.
            this.InputOption = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioInputModule",
                    ViewName = "OptionInputSettingView",
                    Title = "Option Audio Input",
                });
            // Opens AudioOutputView with empty parameters; the FS-specific output entries use a
            // different view.
            this.AudioOutput = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioOutputModule",
                    ViewName = "AudioOutputView",
                    Title = "Audio Output",
                    NavigationParameters = new NavigationParameters(),
                });
            // The output FS entries key on "index" with a ProcessorLines value, not on "category"
            // as the input entries do.
            this.OutputFs1 = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioOutputModule",
                    ViewName = "EmbeddedMuxView",
                    Title = "FS 1 Audio Output",
                    NavigationParameters = new NavigationParameters()
                    {
                        { "index", ProcessorLines.FS1 },
                    },
                });
            this.OutputFs2 = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioOutputModule",
                    ViewName = "EmbeddedMuxView",
                    Title = "FS 2 Audio Output",
                    NavigationParameters = new NavigationParameters()
                    {
                        { "index", ProcessorLines.FS2 },
                    },
                });
            // Uses the analog output view with AudioCategory.OptAnalog, so this popup only covers
            // the analog option output.
            this.OutputOption = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioOutputModule",
                    ViewName = "AnalogOutputView",
                    Title = "Option Audio Output (Analog)",
                    NavigationParameters = new NavigationParameters()
                    {
                            { "category", AudioCategory.OptAnalog },
                    },
                });
            // Opens the audio system settings with no parameters.
            this.AudioSystem = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioSystemModule",
                    ViewName = "AudioSystemView",
                    Title = "Audio System",
                });
            // Other-output mapping, separate from the Remap popup, which uses RemapModule.
            this.ExRemap = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "ExRemapModule",
                    ViewName = "ExRemapView",
                    Title = "Other Output Mapping",
                });
            this.InputStatus = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "InputStatusModule",
                    ViewName = "InputStatusBaseView",
                    Title = "Audio Input Status",
                });
            this.OutputStatus = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "OutputStatusModule",
                    ViewName = "OutputStatusBaseView",
                    Title = "Audio Output Status",
                });
            this.SampleRateConvert = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "SampleRateConvertModule",
                    ViewName = "SampleRateConvertView",
                    Title = "Sampling Rate Convert",
                });
            // Gain, Embedded2Gain, AesGain and OptionGain all open GainModule. Only Embedded2Gain
            // and AesGain pass an AudioGainId under "index", and AesGain and OptionGain use their
            // own views.
            this.Gain = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "GainModule",
                    ViewName = "AudioGainView",
                    Title = "Gain",
                    NavigationParameters = new NavigationParameters(),
                });
            this.Embedded2Gain = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "GainModule",
                    ViewName = "AudioGainView",
                    Title = "FS 2 Gain",
                    NavigationParameters = new NavigationParameters()
                    {
                                { "index", AudioGainId.Embedded2 },
                    },
                });
            this.AesGain = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "GainModule",
                    ViewName = "AesAudioGainView",
                    Title = "AES Gain",
                    NavigationParameters = new NavigationParameters()
                            {
                                { "index", AudioGainId.Aes },
                            },
                });
            this.OptionGain = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "GainModule",
                    ViewName = "OptionAudioGainView",
                    Title = "Option Gain",
                });
            // HDMI audio output group selection, opened with no parameters.
            this.HdmiOut = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "HdmiGroupSelectModule",
                    ViewName = "HdmiGroupSelectView",
                    Title = "HDMI Audio Output",
                });
            this.InputDelay = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "InputDelayModule",
                    ViewName = "InputDelayView",
                    Title = "Input Delay",
                });
            // OutputDelay, OutputDelayFs2 and OutputDelayAes share OutputDelayView. The AES/Option
            // entry passes only AudioCategory.Aes, so one view covers both by that single
            // category.
            this.OutputDelay = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "OutputDelayModule",
                    ViewName = "OutputDelayView",
                    Title = "Output Delay",
                    NavigationParameters = new NavigationParameters(),
                });
            this.OutputDelayFs2 = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "OutputDelayModule",
                    ViewName = "OutputDelayView",
                    Title = "FS 2 Output Delay",
                    NavigationParameters = new NavigationParameters()
                    {
                                { "category", AudioCategory.Embedded2 },
                    },
                });
            this.OutputDelayAes = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "OutputDelayModule",
                    ViewName = "OutputDelayView",
                    Title = "AES/Option Output Delay",
                    NavigationParameters = new NavigationParameters()
                    {
                                { "category", AudioCategory.Aes },
                    },
                });
            this.SourceSelect = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "AudioSourceSelectModule",
                    ViewName = "AudioSourceSelectView",
                    Title = "Source Select",
                });
            this.Remap = new PopupWindowController(
                new NotificationContent
                {
                    ModuleName = "RemapModule",
                    ViewName = "RemapTopView",
                    Title = "Output Mapping",
                });

            // Captured once. Each SlotBOption stream below subscribes separately with its current
            // value pushed first, so every derived property starts with a value before any change
            // arrives.
            var unitStatusModel = StatusModel.Common.UnitStatus;
            // True for the AesUbl, Analog, Dante and Madi cards in slot B; every other value,
            // including the AesUblc card, disables option controls.
            OptionEnabled = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select(v =>
                {
                    switch (v)
                    {
                        case SlotBOption.AesUbl:
                        case SlotBOption.Analog:
                        case SlotBOption.Dante:
                        case SlotBOption.Madi:
                            return true;
                        default:
                            return false;
                    }
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // AesUbl and Analog cards both enable the option input popup; Dante and
            // Madi do not.
            InputOptionEnabled = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select(v => v == SlotBOption.AesUbl || v == SlotBOption.Analog)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Analog and Dante enable the option output popup; AesUbl and Madi
            // do not.
            OutputOptionEnabled = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select(v => v == SlotBOption.Analog || v == SlotBOption.Dante)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Only the AesUbl card exposes switchable option terminals; the other option
            // cards have fixed directions, as handled below.
            var isOptionTrue = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select(v => v == SlotBOption.AesUbl)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Option AES terminals in slot B, separate from the AES input terminals read later.
            // Indexes 0 and 1 are read, so the collection needs at least two entries or
            // construction throws.
            var terminals = SettingModel.Common.Audio.Input.Option.Aes.Terminals;
            // Turned into a property so one subscription can feed the option statuses and the
            // option label selector together.
            var terminal1 = terminals[0].ObserveProperty(m => m.TerminalIO, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var terminal2 = terminals[1].ObserveProperty(m => m.TerminalIO, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // With AesUbl fitted, input is Activate if either option AES terminal is set to
            // Input; any other card yields Disable here, which the later reassignment then
            // overrides.
            OptionTerminalInput = isOptionTrue
                .CombineLatest(terminal1, terminal2, (op, t1, t2) =>
                    op ? (t1 == AesTerminalIO.Input || t2 == AesTerminalIO.Input) ?
                    ProcessSelectStatuses.Activate : ProcessSelectStatuses.Disable : ProcessSelectStatuses.Disable)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // With AesUbl, output is Activate when either terminal is Output. Example: t1 Input
            // and t2 Output makes both input and output Activate, while two Input terminals leave
            // output Disable.
            OptionTerminalOutput = isOptionTrue
                .CombineLatest(terminal1, terminal2, (op, t1, t2) =>
                    op ? (t1 == AesTerminalIO.Output || t2 == AesTerminalIO.Output) ?
                    ProcessSelectStatuses.Activate : ProcessSelectStatuses.Disable : ProcessSelectStatuses.Disable)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Same four-card test as OptionEnabled, built as a separate stream to feed the
            // reassignments below.
            var slotBOption = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select(v =>
                {
                    switch (v)
                    {
                        case SlotBOption.AesUbl:
                        case SlotBOption.Analog:
                        case SlotBOption.Dante:
                        case SlotBOption.Madi:
                            return true;
                        default:
                            return false;
                    }
                })
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Reassigning OptionTerminalInput wraps the earlier stream: CombineLatest captured the
            // previous property before this assignment, so bindings only ever see this final one.
            // Any option card other than AesUbl forces Activate; only AesUbl falls through
            // to the terminal-based status.
            OptionTerminalInput = slotBOption.CombineLatest(isOptionTrue, OptionTerminalInput,
                    (op, aes, t) =>
                    op && !aes ? ProcessSelectStatuses.Activate : t
                    )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Same override for outputs: Analog, Dante and Madi are always shown as
            // Activate, and only AesUbl relies on terminal directions computed above.
            OptionTerminalOutput = slotBOption.CombineLatest(isOptionTrue, OptionTerminalOutput,
                    (op, aes, t) =>
                    op && !aes ? ProcessSelectStatuses.Activate : t
                    )
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Raw SlotBOption value, kept unmapped because the label selector needs to tell the
            // four card types apart.
            var slotBOptionName = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // The resulting property is kept only for disposal. Converting it subscribes the
            // chain, so the selector runs on the first combined value and on every later change.
            // Example: AesUbl with both terminals Input gives OptionInChNum "8Ch" and
            // OptionOutChNum "".
            terminal1.CombineLatest(terminal2, slotBOptionName, OptionTerminalIO_PropertyChanged)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // AES input terminal settings, which drive AesTerminalInput, AesTerminalOutput and the
            // AES channel labels. Indexes 0 and 1 must exist.
            var aesTerminals = SettingModel.Common.Audio.Input.Aes.Terminals;
            var aesTerminal1 = aesTerminals[0].ObserveProperty(m => m.TerminalIO, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            var aesTerminal2 = aesTerminals[1].ObserveProperty(m => m.TerminalIO, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // True only when slot C holds an AesUblc card.
            var slotC = unitStatusModel.ObserveProperty(m => m.SlotCOption, isPushCurrentValueAtFirst: true)
                .Select(val => val == SlotCOption.AesUblc)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // True only when slot B holds an AesUblc card. OptionEnabled is false for this card,
            // so option controls stay disabled while AES outputs count as available.
            var aesIO = unitStatusModel.ObserveProperty(m => m.SlotBOption, isPushCurrentValueAtFirst: true)
                .Select(v => v == SlotBOption.AesUblc)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // True when slot C holds AesUblc or slot B holds AesUblc; in that case the AES outputs
            // are treated as fully available regardless of terminal directions.
            var isUblc = slotC.CombineLatest(aesIO, (b, c) => b || c)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Input is Activate when at least one terminal is Input. Example: t1 Output and t2
            // Input gives Activate, and two Output terminals give Disable. Slot card types play no
            // part here.
            AesTerminalInput = aesTerminal1.CombineLatest(aesTerminal2, (t1, t2) =>
                    (t1 == AesTerminalIO.Input || t2 == AesTerminalIO.Input) ?
                    ProcessSelectStatuses.Activate : ProcessSelectStatuses.Disable)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Output status is Activate when isUblc is true even if neither terminal is set to
            // Output, while input status depends on the terminals alone.
            AesTerminalOutput = aesTerminal1.CombineLatest(aesTerminal2, isUblc,
                    (t1, t2, ublc) =>
                        (ublc || t1 == AesTerminalIO.Output || t2 == AesTerminalIO.Output) ?
                    ProcessSelectStatuses.Activate : ProcessSelectStatuses.Disable)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Same side-effect pattern as the option labels, but the boolean here is isUblc, so an
            // AesUblc card in either slot overrides the terminal counts.
            aesTerminal1.CombineLatest(aesTerminal2, isUblc, AesTerminalIO_PropertyChanged)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // CoreModel is the source here, not unit status, so tab visibility follows core state
            // and not the fitted cards.
            TabVisibility = CoreModel.ObserveProperty(m => m.TabVisibility, isPushCurrentValueAtFirst: true)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, isPushCurrentValueAtFirst: true)
                .Select(val => val == SystemMode.Lut3D)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // Collapses the bound elements in the Lut3D system mode and shows them in
            // every other mode.
            Hidden3dLutMode = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, isPushCurrentValueAtFirst: true)
                .Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Exposes the slot B card name reported by unit status.
            SlotBName = unitStatusModel.ObserveProperty(m => m.SlotBName)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>
        /// Sets the AES channel labels. When isUblc is true both directions show 8Ch; otherwise
        /// each direction counts terminals set to it, e.g. one Input and one Output gives 4Ch each.
        /// The return value exists only to satisfy CombineLatest's selector.
        /// </summary>
        private object AesTerminalIO_PropertyChanged(AesTerminalIO terminal1, AesTerminalIO terminal2, bool ublc)
        {
            // With AesUblc present, both labels are fixed at 8Ch, so terminal directions are
            // ignored in that case.
            if (ublc)
            {
                AesInChNum = AesOutChNum = "8Ch";
            }
            else
            {
                // Each direction is counted separately, so two Input terminals give input "8Ch"
                // and output "", and one terminal each way gives "4Ch" for both.
                AesInChNum = GetIOChannelNum(terminal1, terminal2, AesTerminalIO.Input);
                AesOutChNum = GetIOChannelNum(terminal1, terminal2, AesTerminalIO.Output);
            }
            return true;
        }

        /// <summary>
        /// Sets the option channel labels from the slot B card: Analog gives 4Ch both ways,
        /// AesUbl counts terminals, Dante and Madi give 32Ch, and anything else clears
        /// both to an empty string.
        /// </summary>
        private object OptionTerminalIO_PropertyChanged(AesTerminalIO terminal1, AesTerminalIO terminal2, SlotBOption optB)
        {
            // The checks are exclusive and tested in order. Only AesUbl consults the terminal
            // directions, and the other listed cards set both labels to one fixed value.
            if (optB == SlotBOption.Analog)
            {
                OptionInChNum = OptionOutChNum = "4Ch";
            }
            else if (optB == SlotBOption.AesUbl)
            {
                // Uses the option AES terminals passed in from terminal1/terminal2, so an AesUbl
                // with one Input and one Output shows 4Ch each way.
                OptionInChNum = GetIOChannelNum(terminal1, terminal2, AesTerminalIO.Input);
                OptionOutChNum = GetIOChannelNum(terminal1, terminal2, AesTerminalIO.Output);
            }
            else if (optB == SlotBOption.Dante || optB == SlotBOption.Madi)
            {
                OptionInChNum = OptionOutChNum = "32Ch";
            }
            else
            {
                // Reached for any slot B value not listed above, including AesUblc. Both labels
                // are then blank.
                OptionInChNum = OptionOutChNum = "";
            }
            return true;
        }

        /// <summary>
        /// Counts how many of the two terminals are set to the requested direction, with each
        /// terminal counting as four channels. Two matches give "8Ch", one gives "4Ch" and none
        /// gives an empty string. Example: Input and Output asked for Output gives "4Ch".
        /// </summary>
        private string GetIOChannelNum(AesTerminalIO val1, AesTerminalIO val2, AesTerminalIO io)
        {
            // Both terminals must match before the single-match branch is tried, otherwise two
            // matching terminals would be reported as only 4Ch.
            if (val1 == io && val2 == io)
            {
                return "8Ch";
            }
            else if (val1 == io || val2 == io)
            {
                return "4Ch";
            }
            else
            {
                // An empty string, not "0Ch", so a direction with no terminals shows no label at
                // all.
                return "";
            }
        }
    }
}
