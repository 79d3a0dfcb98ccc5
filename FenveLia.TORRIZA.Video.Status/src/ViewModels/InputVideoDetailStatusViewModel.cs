/*
 * Builds a status view for the input video terminals (SDI, the four EXP-03G inputs and the four
 * SFP-C4 receiver inputs), each wrapped in an item view model over the shared StatusModel.Common
 * data. Reactive flags derived from that model tell the view which slot A option is fitted and
 * which SFP-C4 receiver modules are present. Every item and derived property is added to
 * Disposable so that all of them are released together. The reset command clears error counts on
 * the fixed terminals, and on the SFP-C4 inputs only when a receiver module is present.
 */
using FenveLia.TORRIZA.Core.Base;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Constants;
using System;
using System.Linq;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using System.Reactive;

namespace FenveLia.TORRIZA.Video.Status.ViewModels
{
	public class InputVideoDetailStatusViewModel : ViewModelBase
	{
		public InputVideoDetailStatusItemViewModel Sdi1 { get; }
		public InputVideoDetailStatusItemViewModel Sdi2 { get; }
		public InputVideoDetailStatusItemViewModel Ex03G1 { get; }
		public InputVideoDetailStatusItemViewModel Ex03G2 { get; }
		public InputVideoDetailStatusItemViewModel Ex03G3 { get; }
		public InputVideoDetailStatusItemViewModel Ex03G4 { get; }
		public InputVideoDetailStatusItemViewModel Sfp41 { get; }
		public InputVideoDetailStatusItemViewModel Sfp42 { get; }
		public InputVideoDetailStatusItemViewModel Sfp43 { get; }
		public InputVideoDetailStatusItemViewModel Sfp44 { get; }
		public IReadOnlyReactiveProperty<bool> Ex3G44Enable { get; }
		public IReadOnlyReactiveProperty<bool> Sfp4Enable { get; }
		// SFP-C4 RxAのRxモジュールが接続されているかどうかを表すプロパティ
		public IReadOnlyReactiveProperty<bool> Sfpc4Rx1Enable { get; }
		// SFP-C4 RxBのRxモジュールが接続されているかどうかを表すプロパティ
		public IReadOnlyReactiveProperty<bool> Sfpc4Rx2Enable { get; }



		public ReactiveCommand CounterResetCommand { get; } = new ReactiveCommand();


		public InputVideoDetailStatusViewModel()
		{
			var status = StatusModel.Common.VideoTerminalsStatus.Input;
			// The code below indexes receivers 0 and 1 and inputs 0 and 1 of each, so this
			// collection must hold at least two receivers with two inputs each.
			var sfpc4 = StatusModel.Common.OptionSlot.SlotA.SFPC4.Rxs;
			Sdi1 = new InputVideoDetailStatusItemViewModel(status[InTerminal.Sdi1]).AddTo(Disposable);
			Sdi2 = new InputVideoDetailStatusItemViewModel(status[InTerminal.Sdi2]).AddTo(Disposable);
			Ex03G1 = new InputVideoDetailStatusItemViewModel(status[InTerminal.Ex03G44A]).AddTo(Disposable);
			Ex03G2 = new InputVideoDetailStatusItemViewModel(status[InTerminal.Ex03G44B]).AddTo(Disposable);
			Ex03G3 = new InputVideoDetailStatusItemViewModel(status[InTerminal.Ex03G44C]).AddTo(Disposable);
			Ex03G4 = new InputVideoDetailStatusItemViewModel(status[InTerminal.Ex03G44D]).AddTo(Disposable);
			Sfp41 = new InputVideoDetailStatusItemViewModel(sfpc4[0].Inputs[0]).AddTo(Disposable);
			Sfp42 = new InputVideoDetailStatusItemViewModel(sfpc4[0].Inputs[1]).AddTo(Disposable);
			Sfp43 = new InputVideoDetailStatusItemViewModel(sfpc4[1].Inputs[0]).AddTo(Disposable);
			Sfp44 = new InputVideoDetailStatusItemViewModel(sfpc4[1].Inputs[1]).AddTo(Disposable);
			// True for any module status other than None, so any reported state counts as
			// connected.
			Sfpc4Rx1Enable = sfpc4[0].Module.ObserveProperty(m => m.Status)
				.Select(val => val != SFPMStatus.None)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
			Sfpc4Rx2Enable = sfpc4[1].Module.ObserveProperty(m => m.Status)
				.Select(val => val != SFPMStatus.None)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
			CounterResetCommand.Subscribe(_ =>
			{
				// status is enumerated as key/value pairs, so every input terminal entry is reset,
				// not only the six shown above.
				status.ForEach(item => item.Value.ErrorCountReset());
				if (Sfpc4Rx1Enable.Value || Sfpc4Rx2Enable.Value)
				{
					// Once either receiver is present, the inputs of both receivers are reset,
					// including those of a receiver whose module is None.
					sfpc4.ForEach(item => item.Inputs.ForEach(state => state.ErrorCountReset()));
				}
			});

			// EXP-03G 第4系 or SFP4のどちらかが接続されているかどうか
			var bi = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotAOption).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			// Ex3G44Enable and Sfp4Enable test the same option value against different options, so
			// at most one is true, and both are false for any other option.
			Ex3G44Enable = bi.Select(val => val == SlotAOption.Ex3G44R)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
			Sfp4Enable = bi.Select(val => val == SlotAOption.Sfpc4)
				.ToReadOnlyReactivePropertySlim()
				.AddTo(Disposable);
		}
	}
}
