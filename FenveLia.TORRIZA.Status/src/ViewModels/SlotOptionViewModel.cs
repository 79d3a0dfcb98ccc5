/*
 * Turns an observable option value into a display alias and an enabled flag. The source is held
 * once in a slim property, and both outputs are derived from it. Dispose releases all three
 * subscriptions together.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Disposables;

using FenveLia.TORRIZA.Core.Helpers;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Status.ViewModels
{
    /// <summary>
    /// スロットオプションViewModelクラス
    /// </summary>
    /// <typeparam name="T">オプション値の型</typeparam>
    public class SlotOptionViewModel<T> : IDisposable
    {
        /// <summary>
        /// オプション名、または取り付けられているオプションの型名
        /// </summary>
        public IReadOnlyReactiveProperty<string> Value { get; }

        /// <summary>
        /// 有効/無効フラグ
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnable { get; }

        /// <summary>
        /// 購読
        /// </summary>
        CompositeDisposable Disposable { get; } = new CompositeDisposable();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SlotOptionViewModel( IObservable<T> source )
        {
            // The source is subscribed once here, and both derived properties share this single
            // subscription.
            var value = source.ToReadOnlyReactivePropertySlim()
                              .AddTo( Disposable );
            // The boxed value is cast to Enum so a generic T can be passed to GetEnumAlias.
            Value     = value.Select( val => EnumHelper.GetEnumAlias( val as Enum ) )
                             .ToReadOnlyReactivePropertySlim()
                             .AddTo( Disposable );
            // Unboxing to int succeeds only when T is int or an enum based on int. Zero means no
            // option, so a value of 2 gives true and 0 gives false.
            IsEnable  = value.Select( val => (int)(object)val != 0 )
                             .ToReadOnlyReactivePropertySlim()
                             .AddTo( Disposable );
        }


        #region IDisposable メンバ

        /// <summary>
        /// 購読解除
        /// </summary>
        public void Dispose() => Disposable.Dispose();
        #endregion
    }
}
