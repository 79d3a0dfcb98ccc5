/*
 * Wires the audio system settings view to shared setting and status models. Buttons read an
 * observed model property and write back through a setter lambda. Combo boxes use two-way
 * synchronized reactive properties. Slot visibility flags and the Dante device status text are
 * derived from status observables, and the reset command forwards to the Dante status model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;

namespace FenveLia.TORRIZA.Audio.AudioSystem.ViewModels
{
	public class AudioSystemViewModel : ViewModelBase
	{
		#region Field

		#endregion

		public AudioSystemViewModel()
		{
			ResetCommand = new ReactiveCommand();

			// Reference level, grade, resolution and the non-analog silence detection settings all
			// bind to this one settings object.
			var model = SettingModel.Common.Audio.System;

			// True only while the unit status reports SlotBOption.Analog. ShowDanteOption follows
			// the same rule for Dante, so at most one of the two is true.
			ShowAnalogOption = StatusModel.Common.UnitStatus
				.ObserveProperty(m => m.SlotBOption)
				.Select(val => val == SlotBOption.Analog)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			ShowDanteOption = StatusModel.Common.UnitStatus
				.ObserveProperty(m => m.SlotBOption)
				.Select(val => val == SlotBOption.Dante)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// The current value arrives through the observed property, and a chosen value is
			// written straight to the model by the lambda. The other buttons follow the same
			// pattern.
			ReferenceLevel = new StatefulButtonViewModel<ReferenceLevel>(
				model.ObserveProperty(m => m.ReferenceLevel),
				value => model.ReferenceLevel = value);

			Grade = new StatefulButtonViewModel<Grade>(
				model.ObserveProperty(m => m.Grade),
				value => model.Grade = value);

			Resolution = new StatefulButtonViewModel<ResolutionBit>(
				model.ObserveProperty(m => m.Resolution),
				value => model.Resolution = value);

			// Error sensing and fade are read and written only on the FS1 embedded input demux.
			// Other processor lines are not changed from this screen.
			var demux = SettingModel.Common.Audio.Input.Embeddeds[ProcessorLines.FS1].Demux;
			ErrorSensing = new StatefulButtonViewModel<AudioErrorSensing>(
				demux.ObserveProperty(m => m.ErrorSensing),
				value => demux.ErrorSensing = value);
			ErrorFade = new StatefulButtonViewModel<bool>(
				demux.ObserveProperty(m => m.ErrorFade),
				value => demux.ErrorFade = value);

			// Offers 1 to 10 seconds, with Index holding the stored value itself. For example, the
			// item showing "3 sec" writes 3 to SilenceDetectionTime.
			var secnds = Enumerable.Range(1, 10)
				.Select(val => new ComboBoxItemViewModel<int> { Index = val, Display = $"{val} sec" });
			// The synchronized property links both ways: a model change updates the selection, and
			// a new selection writes the model.
			SilenceDetectTime = new ComboBoxViewModel<int>(secnds,
				model.ToReactivePropertyAsSynchronized(m => m.SilenceDetectionTime)
				.AddTo(Disposable));

			// Builds one item per value EnumHelper returns, labelled with its alias.
			var levels = EnumHelper.GetCollection<SilenceDetectionLevel>()
				.Select(level => new ComboBoxItemViewModel<SilenceDetectionLevel>
				{
					Index = level,
					Display = EnumHelper.GetEnumAlias(level),
				});
			SilenceDetectLevel = new ComboBoxViewModel<SilenceDetectionLevel>(levels,
				model.ToReactivePropertyAsSynchronized(m => m.SilenceDetectionLevel)
					.AddTo(Disposable));

			// Repeats the pair above on the separate AnalogSystem settings, which use their own
			// level enum.
			var analogModel = SettingModel.Common.Audio.AnalogSystem;
			var analogSecnds = Enumerable.Range(1, 10)
				.Select(val => new ComboBoxItemViewModel<int> { Index = val, Display = $"{val} sec" });
			AnalogSilenceDetectTime = new ComboBoxViewModel<int>(analogSecnds,
				analogModel.ToReactivePropertyAsSynchronized(m => m.SilenceDetectionTime)
				.AddTo(Disposable));

			var analogLevels = EnumHelper.GetCollection<AnalogSilenceDetectionLevel>()
				.Select(level => new ComboBoxItemViewModel<AnalogSilenceDetectionLevel>
				{
					Index = level,
					Display = EnumHelper.GetEnumAlias(level),
				});
			AnalogSilenceDetectLevel = new ComboBoxViewModel<AnalogSilenceDetectionLevel>(analogLevels,
				analogModel.ToReactivePropertyAsSynchronized(m => m.SilenceDetectionLevel)
					.AddTo(Disposable));

			var danteModel = SettingModel.Common.Audio.DanteSystem;
			TransmitClock = new StatefulButtonViewModel<DanteTransmitClock>(
				danteModel.ObserveProperty(m => m.TransmitClock),
				value => danteModel.TransmitClock = value);

			var danteStatus = StatusModel.Common.OptionSlot.SlotB.Dante;
			// Converts each reported device status to its alias, so the view binds a string.
			DeviceStatus = danteStatus
				.ObserveProperty(m => m.DeviceStatus)
				.Select(val => EnumHelper.GetEnumAlias(val))
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);

			// Each execution runs ResetProcess on the same Dante status object whose DeviceStatus
			// is shown.
			ResetCommand.Subscribe(danteStatus.ResetProcess);
		}

		#region Method

		#endregion

		#region Command

		#endregion

		#region Property
		public StatefulButtonViewModel<ReferenceLevel> ReferenceLevel { get; }
		public StatefulButtonViewModel<Grade> Grade { get; }
		public StatefulButtonViewModel<ResolutionBit> Resolution { get; }
		public StatefulButtonViewModel<AudioErrorSensing> ErrorSensing { get; }
		public StatefulButtonViewModel<bool> ErrorFade { get; }
		public ComboBoxViewModel<int> SilenceDetectTime { get; }
		public ComboBoxViewModel<SilenceDetectionLevel> SilenceDetectLevel { get; }
		public ComboBoxViewModel<int> AnalogSilenceDetectTime { get; }
		public ComboBoxViewModel<AnalogSilenceDetectionLevel> AnalogSilenceDetectLevel { get; }
		public IReadOnlyReactiveProperty<bool> ShowAnalogOption { get; }
		public StatefulButtonViewModel<DanteTransmitClock> TransmitClock { get; }
		public IReadOnlyReactiveProperty<string> DeviceStatus { get; }
		public ReactiveCommand ResetCommand { get; }
		public IReadOnlyReactiveProperty<bool> ShowDanteOption { get; }
		#endregion
	}
}
