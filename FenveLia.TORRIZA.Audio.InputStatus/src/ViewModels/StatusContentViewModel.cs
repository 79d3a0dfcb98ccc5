/*
 * Turns one input channel status model into two display strings: a padded channel header and the
 * alias of its status enum. Constructors exist for embedded, AES, analog, MADI and Dante channel
 * models. Each builds the same pair of pipelines from its model's ChannelId and Status properties.
 * Each derived property is added to Disposable, so disposing the view model ends its
 * subscriptions.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
    public class StatusContentViewModel : BindableAndDisposableBase
    {
        public StatusContentViewModel(InputEmbeddedChannelStatusModel model)
        {
          // ChannelId is shown one-based and right-aligned to width two, so 0 gives "Ch. 1 : " and
          // 9 gives "Ch.10 : ".
          Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
          // When no alias is found, the status is shown as empty text instead of null.
          Status = model.ObserveProperty(m => m.Status).Select(val => EnumHelper.GetEnumAlias(val, 0u) ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// These are the same header and status bindings as the embedded constructor, taken from an
        /// AES channel model.
        /// </summary>
        public StatusContentViewModel(InputAesChannelStatusModel model)
        {
            Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            Status = model.ObserveProperty(m => m.Status).Select(val => EnumHelper.GetEnumAlias(val, 0u) ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public StatusContentViewModel(InputAnalogChannelStatusModel model)
        {
            Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            Status = model.ObserveProperty(m => m.Status).Select(val => EnumHelper.GetEnumAlias(val, 0u) ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public StatusContentViewModel(InputMadiChannelStatusModel model)
        {
            Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            Status = model.ObserveProperty(m => m.Status).Select(val => EnumHelper.GetEnumAlias(val, 0u) ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public StatusContentViewModel(InputDanteChannelStatusModel model)
        {
            Header = model.ObserveProperty(m => m.ChannelId).Select(val => $"Ch.{val + 1,2} : ").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            Status = model.ObserveProperty(m => m.Status).Select(val => EnumHelper.GetEnumAlias(val, 0u) ?? "").ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// The header is recomputed whenever the model's ChannelId changes.
        /// </summary>
        public IReadOnlyReactiveProperty<string> Header { get; }

        public IReadOnlyReactiveProperty<string> Status { get; }

    }
}
