using System;
using System.Reactive.Linq;
using System.Reactive.Disposables;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Status.ViewModels
{
    /// <summary>
    /// ソフトウェアオプションViewModel
    /// </summary>
    public class SoftwareOptionViewModel : IDisposable
    {
        /// <summary>
        /// 有効/無効フラグ
        /// <para>
        /// <c>true</c> &rArr; オプション購入済み<br/>
        /// <c>false</c> &rArr; オプション未購入
        /// </para>
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnable { get; }

        /// <summary>
        /// 表示文字列
        /// <para>
        /// <c>Not Installed</c> オプション未購入
        /// </para>
        /// </summary>
        public IReadOnlyReactiveProperty<string> Value { get; }

        /// <summary>
        /// 購読
        /// </summary>
        CompositeDisposable Disposable { get; } = new CompositeDisposable();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SoftwareOptionViewModel( IObservable<bool> optionProperty )
        {
            // Starts at false, so the option reads Not Installed until the unit reports otherwise.
            IsEnable = optionProperty.ToReadOnlyReactivePropertySlim(false)
                                     .AddTo( Disposable );
            // The text is derived from IsEnable rather than the source, so the two never disagree;
            // true gives Installed, false gives Not Installed.
            Value    = IsEnable.Select( val => val ? "Installed" : "Not Installed" )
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
