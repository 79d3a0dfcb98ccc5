/*
 * Exposes one input video terminal's payload IDs and TRS error as read-only reactive properties
 * for binding. Each property tracks the model's current value through its change notifications.
 * The two constructors differ only in the model type they accept. Every subscription is added to
 * Disposable, so disposing this view model stops the updates.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.Status.ViewModels
{
	public class InputVideoDetailStatusItemViewModel : BindableAndDisposableBase
	{
		public IReadOnlyReactiveProperty<string> PayloadId1 { get; }
		public IReadOnlyReactiveProperty<string> PayloadId2 { get; }
		public IReadOnlyReactiveProperty<string> TrsError { get; }
		public InputVideoDetailStatusItemViewModel(VideoFormatStatusModel model)
		{
			PayloadId1 = model.ObserveProperty(m => m.PayloadId1).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			PayloadId2 = model.ObserveProperty(m => m.PayloadId2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			// Interpolation turns the value into text, so the view always receives a string; a
			// null value becomes an empty string.
			TrsError = model.ObserveProperty(m => m.TrsError).Select(val => $"{val}").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public InputVideoDetailStatusItemViewModel(SFPModuleInputFormatStatusModel model)
		{
			PayloadId1 = model.ObserveProperty(m => m.PayloadId1).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			PayloadId2 = model.ObserveProperty(m => m.PayloadId2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			// Same formatting as the other constructor, so both model types show the TRS error
			// identically.
			TrsError = model.ObserveProperty(m => m.TrsError).Select(val => $"{val}").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}
	}
}
