/*
 * Exposes the two payload IDs of one output video terminal as read-only reactive properties that
 * follow the model's change notifications. Unlike the input item, it carries no TRS error. The
 * constructors differ only in accepting a terminal format model or an SFP module output model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Status.ViewModels
{
	public class OutputVideoDetailStatusItemViewModel : BindableAndDisposableBase
	{
		public IReadOnlyReactiveProperty<string> PayloadId1 { get; }
		public IReadOnlyReactiveProperty<string> PayloadId2 { get; }
		public OutputVideoDetailStatusItemViewModel(VideoFormatStatusModel model)
		{
			// Subscriptions are tied to Disposable, so disposing this view model detaches it from
			// the model.
			PayloadId1 = model.ObserveProperty(m => m.PayloadId1).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			PayloadId2 = model.ObserveProperty(m => m.PayloadId2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public OutputVideoDetailStatusItemViewModel(SFPModuleOutputFormatStatusModel model)
		{
			PayloadId1 = model.ObserveProperty(m => m.PayloadId1).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			PayloadId2 = model.ObserveProperty(m => m.PayloadId2).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}
	}
}
