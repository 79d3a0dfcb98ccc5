/*
 * Builds one row of output channel status text from any of six channel status models: embedded,
 * HDMI, AES, analog, Dante or MADI. Every constructor observes the model's ChannelId and Status
 * and turns them into two read-only strings, whose subscriptions are added to Disposable. The six
 * constructors are identical apart from the model type they accept.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.OutputStatus.ViewModels
{
	/// <summary>
	/// One output audio channel row: "Ch. n : " and the channel's status alias, one constructor per
	/// output type.
	/// </summary>
	public class StatusContentViewModel : BindableAndDisposableBase
	{
		public StatusContentViewModel(OutputEmbeddedChannelStatusModel model)
		{
			// ChannelId is zero-based and is shown one-based, right-aligned in two places:
			// ChannelId 0 gives "Ch. 1 : " and 15 gives "Ch.16 : ".
			Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			// A status whose alias is null shows as an empty string, so the bound text is never
			// null.
			Status = model.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public StatusContentViewModel(OutputHdmiChannelStatusModel model)
		{
			Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			Status = model.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public StatusContentViewModel(OutputAesChannelStatusModel model)
		{
			Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			Status = model.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public StatusContentViewModel(OutputAnalogChannelStatusModel model)
		{
			Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			Status = model.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public StatusContentViewModel(OutputDanteChannelStatusModel model)
		{
			Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			Status = model.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		public StatusContentViewModel(OutputMadiChannelStatusModel model)
		{
			Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
			Status = model.ObserveProperty(m => m.Status).Select(val => val.GetEnumAlias() ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
		}

		/// <summary>
		/// ObserveProperty emits the current value when subscribed, so the header holds text as
		/// soon as the row is built and follows later ChannelId changes.
		/// </summary>
		public IReadOnlyReactiveProperty<string> Header { get; }

		public IReadOnlyReactiveProperty<string> Status { get; }
	}
}
