/*
 * Builds the bindings for an AES output delay screen: converter delay buttons for the main and
 * option AES paths, two Dolby E alignment channels (A and B), delay time texts, area visibility
 * and a warning message. All work happens in the constructor, which turns setting and status model
 * properties into reactive chains and exposes the results as read-only properties for the view.
 * Buttons write back to the setting model through their setter callbacks, and the alignment
 * commands call the channel models directly. Channel B reads channel A's selection, so the two
 * channels share state. Each derived property is registered with the base class's Disposable
 * collection.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Audio.OutputDelay.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.OutputDelay.ViewModels
{
    public class AesOutputDelayViewModel : ViewModelBase
    {
        /// <summary>
        /// Each chain is built from properties declared above it. ObserveProperty with true pushes
        /// the current value at once, so every CombineLatest produces a value as soon as it is
        /// built rather than waiting for a change.
        /// </summary>
        public AesOutputDelayViewModel()
        {
            // cdModel holds both converter delay values: Aes for the main path and Option for the
            // option path.
            var cdModel = SettingModel.Common.Audio.OutputDelay.ConverterDelay;
            var aesModel = SettingModel.Common.Audio.Input;
            var status = StatusModel.Common.UnitStatus;

            // Bind SettingModels in this constructor.
            ConvDelay = new StatefulButtonViewModel<AesOutputDelay>(cdModel.ObserveProperty(m => m.Aes, true),
                value => cdModel.Aes = value);

            // Same pattern as ConvDelay, but reading and writing the Option field, so the two
            // buttons never overwrite each other.
            OptConvDelay = new StatefulButtonViewModel<AesOutputDelay>(cdModel.ObserveProperty(m => m.Option, true),
                value => cdModel.Option = value);

            // Entries 0 and 1 feed channels A and B, so the collection must hold at least two
            // entries.
            var deaModel = SettingModel.Common.Audio.OutputDelay.DolbyEAlignment.Other;
            // These status view models supply the AlignmentEnabled and AlignmentStatus streams
            // used further down for A and B.
            var deaStatusAModel = new DolbyEStatusViewModel(deaModel[0].Status, 2);
            var deaStatusBModel = new DolbyEStatusViewModel(deaModel[1].Status, 2);


            FsSelectA = new StatefulButtonViewModel<DolbyESelectFs>(
                deaModel[0].ObserveProperty(m => m.SelectFs, true),
                value => deaModel[0].SelectFs = value);

            FsSelectB = new StatefulButtonViewModel<DolbyESelectFs>(
                deaModel[1].ObserveProperty(m => m.SelectFs, true),
                value => deaModel[1].SelectFs = value);


            // A parameterless ReactiveCommand can always execute, so the view disables the button
            // through DolbyEAlignEnabledA rather than through the command.
            SetAlignmentA = new ReactiveCommand();
            SetAlignmentA.Subscribe(deaModel[0].RunAlignment);

            SetAlignmentB = new ReactiveCommand();
            SetAlignmentB.Subscribe(deaModel[1].RunAlignment);

            var aesTerminals = aesModel.Aes.Terminals;
            // Mirrors the UDC option flag; it later gates both converter delay buttons.
            var isAES16CHSupported = status.ObserveProperty(m => m.HasUdcOption, true)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // True while main AES terminal 0 is set to Input; the next chain does the same for
            // terminal 1.
            var inputriAesA = aesTerminals[0].ObserveProperty(m => m.TerminalIO, true)
                .Select(val => val == AesTerminalIO.Input).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var inputRiAesB = aesTerminals[1].ObserveProperty(m => m.TerminalIO, true)
                .Select(val => val == AesTerminalIO.Input).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var inputRiSlotBOption = status.ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.AesUblc).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var inputRiSlotCOption = status.ObserveProperty(m => m.SlotCOption, true)
                .Select(val => val == SlotCOption.AesUblc).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // A slot B or slot C AesUblc option counts as an input for the main
            // converter delay, even when neither AES terminal is set to Input.
            var opInputriProc = inputRiSlotBOption.CombineLatest(inputRiSlotCOption, (b, c) => b | c)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Main input is present if any of the three sources is. For example, with both
            // terminals set to Output and slot C holding AesUblc, this is true.
            var inputri = opInputriProc.CombineLatest(inputriAesA, inputRiAesB,
                (opt, ata, atb) => opt | ata | atb).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // These read the option input's own terminals, separate from the main terminals above.
            var opInputRiAesA =
                aesModel.Option.Aes.Terminals[0].ObserveProperty(m => m.TerminalIO, true)
                    .Select(val => val == AesTerminalIO.Input).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            var opInputRiAesB =
                aesModel.Option.Aes.Terminals[1].ObserveProperty(m => m.TerminalIO, true)
                    .Select(val => val == AesTerminalIO.Input).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // True when either option terminal is set to Input.
            var opInputRi = opInputRiAesA.CombineLatest(opInputRiAesB, (ota, otb) => ota | otb)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // The main converter delay is enabled only with the UDC option and at least one
            // input source; without UDC it stays disabled whatever the terminals say.
            ConvEnabled = inputri.CombineLatest(isAES16CHSupported, (b, udc) => udc & b)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Uses the same UDC gate as ConvEnabled but counts only the option terminals; slot B
            // or C AesUblc cards do not enable it.
            OptConvEnabled = opInputRi.CombineLatest(isAES16CHSupported, (b, udc) => udc & b)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);


            // Checks for AesUbl, a different value from the AesUblc that the slot B check above
            // tests for.
            var inputRiBlockA = status.ObserveProperty(m => m.SlotBOption, true)
                .Select(val => val == SlotBOption.AesUbl).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Dolby E alignment is available when main input is present, or when the AesUbl card
            // is in slot B and an option AES terminal is set to Input.
            var inputRiAes = inputri.CombineLatest(inputRiBlockA, opInputRi, (aes, ubl, opt) => aes || (ubl & opt))
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Channel A needs input from inputRiAes and also needs its status model to allow
            // alignment.
            DolbyEAlignEnabledA = inputRiAes.CombineLatest(deaStatusAModel.AlignmentEnabled, (b, e) => b & e)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Starts at Art until the status arrives, so CheckSameSelected returns false until
            // both channels report a real selection.
            var selectedA = deaModel[0].Status.ObserveProperty(m => m.SelectedChannel, true)
                .ToReadOnlyReactivePropertySlim(SelectedDolbyEChannel.Art).AddTo(Disposable);

            var selectedB = deaModel[1].Status.ObserveProperty(m => m.SelectedChannel, true)
                .ToReadOnlyReactivePropertySlim(SelectedDolbyEChannel.Art).AddTo(Disposable);

            // Shared by channel B's enable flag and its status text, so both change together.
            var checkSameSelected = selectedA.CombineLatest(selectedB, CheckSameSelected)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // For example, with input present and both channels on the same non-Art channel, s is
            // true and B is disabled even if its status model allows alignment.
            DolbyEAlignEnabledB = inputRiAes.CombineLatest(checkSameSelected, deaStatusBModel.AlignmentEnabled,
                (b, s, e) => (b && !s) & e).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            StatusA = deaStatusAModel.AlignmentStatus.ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // While both channels select the same channel, B's own status text is replaced by a
            // fixed message pointing to A.
            StatusB = deaStatusBModel.AlignmentStatus.CombineLatest(checkSameSelected, CreateStatusB).ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // delay time binding
            var audioStatus = StatusModel.Common.AudioStatus.Delay;
            // The status's TotalDelayTime text is passed through unchanged; OptDelayTime does the
            // same for the option path.
            DelayTime =
                audioStatus.AesAddDelay.ObserveProperty(val => val.TotalDelayTime, true)
                    .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            OptDelayTime =
                audioStatus.OptAesAddDelay.ObserveProperty(val => val.TotalDelayTime, true)
                    .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Default is used until the first system mode arrives, so the lookup and warning logic
            // never sees an unset mode.
            var sysMode = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SystemMode, true)
                .ToReadOnlyReactivePropertySlim(SystemMode.Default).AddTo(Disposable);
            // The lookup area is collapsed only in 3D-LUT and is visible in every other mode,
            // including the initial Default.
            Hidden3dLutMode =
                sysMode.Select(val => val == SystemMode.Lut3D ? Visibility.Collapsed : Visibility.Visible)
                    .ToReadOnlyReactivePropertySlim(Visibility.Visible).AddTo(Disposable);
            // The option converter delay row is shown only when slot B holds the AesUbl card. It
            // starts visible until the first slot value arrives.
            ShowOptConvDelay =
                status.ObserveProperty(m => m.SlotBOption, true).Select(val => val == SlotBOption.AesUbl
                        ? Visibility.Visible
                        : Visibility.Collapsed)
                    .ToReadOnlyReactivePropertySlim(Visibility.Visible).AddTo(Disposable);

            // FS1's additional delay status drives the main AES warning, and FS2's drives
            // the option AES warning.
            var procAStatus = StatusModel.Individuals[ProcessorLines.FS1].ProcessorStatus.ObserveProperty(m => m.AdditionalDelaySts, true);
            var procBStatus = StatusModel.Individuals[ProcessorLines.FS2].ProcessorStatus.ObserveProperty(m => m.AdditionalDelaySts, true);
            // True only while FS1 reports Enable; any other flag value counts as not in sync mode.
            var isAesSyncMode =
                procAStatus.Select(val => val == AvailableFlag.Enable)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            var isOptAesSyncMode =
                procBStatus.Select(val => val == AvailableFlag.Enable)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            // Recomputed whenever the mode or either sync flag changes; the helper decides the
            // text from those three values.
            WarningMessage =
                sysMode.CombineLatest(isAesSyncMode, isOptAesSyncMode, OutputDelayHelper.GetWarningMessage)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
        }

        /// <summary>
        /// Returns the fixed text when same is true, otherwise the channel's own status text
        /// unchanged.
        /// </summary>
        private static string CreateStatusB(string org, bool same)
        {
            return same ? "Same as Dolby E Alignment A" : org;
        }

        /// <summary>
        /// Art never counts as a match, so two channels both still at Art are not treated as the
        /// same. Example: A=Art, B=Art gives false; two equal non-Art values give true.
        /// </summary>
        private static bool CheckSameSelected(SelectedDolbyEChannel a, SelectedDolbyEChannel b)
        {
            return a != SelectedDolbyEChannel.Art && b != SelectedDolbyEChannel.Art && a == b;
        }

        public StatefulButtonViewModel<AesOutputDelay> ConvDelay { get; }
        public StatefulButtonViewModel<AesOutputDelay> OptConvDelay { get; }
        /// <summary>
        /// Bound as the enabled state of ConvDelay; true only with UDC and some main input.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> ConvEnabled { get; }
        public IReadOnlyReactiveProperty<bool> OptConvEnabled { get;  }

        /// <summary>
        /// Visibility of the option converter delay row, driven by slot B holding AesUbl.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> ShowOptConvDelay { get; }

        public IReadOnlyReactiveProperty<string> DelayTime { get; }
        public IReadOnlyReactiveProperty<string> OptDelayTime { get; }
        /// <summary>
        /// Enabled states for the alignment buttons, separate from the always-executable
        /// SetAlignmentA and SetAlignmentB commands.
        /// </summary>
        public IReadOnlyReactiveProperty<bool> DolbyEAlignEnabledA { get; }
        public IReadOnlyReactiveProperty<bool> DolbyEAlignEnabledB { get; }
        public IReadOnlyReactiveProperty<string> StatusA { get; }
        public IReadOnlyReactiveProperty<string> StatusB { get; }
        public StatefulButtonViewModel<DolbyESelectFs> FsSelectA { get; }
        public StatefulButtonViewModel<DolbyESelectFs> FsSelectB { get; }
        public ReactiveCommand SetAlignmentA { get; }
        public ReactiveCommand SetAlignmentB { get; }
        /// <summary>
        /// Collapsed only in 3D-LUT mode.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> Hidden3dLutMode { get; }
        public IReadOnlyReactiveProperty<string> WarningMessage { get; }
    }
}
