/*
 * Builds the AHDR option display text and enabled flag from two flags of the shared unit status.
 * Each flag is mirrored in its own slim read-only property. Both outputs combine the two flags, so
 * they update when either flag changes. Every subscription is added to Disposable and released
 * with the view model.
 */
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Linq;

using FenveLia.TORRIZA.Core.Base;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Status.ViewModels
{
    /// <summary>
    /// AhdrOptionViewModel
    /// </summary>
    public class AhdrOptionViewModel : ViewModelBase
    {
        /// <summary>
        /// AHDRステータス文字列
        /// </summary>
        public IReadOnlyReactiveProperty<string> Display { get; }

        /// <summary>
        /// 有効フラグ
        /// </summary>
        public IReadOnlyReactiveProperty<bool> IsEnabled { get; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AhdrOptionViewModel()
        {
            // The unit-status object is read once here, so a later replacement of
            // StatusModel.Common.UnitStatus is not observed.
            var unitStatus = StatusModel.Common.UnitStatus;
            // ObserveProperty pushes the current value first, so this property holds a value from
            // the start.
            var ahdr1      = unitStatus.ObserveProperty( m => m.HasAhdrOption )
                                      .ToReadOnlyReactivePropertySlim()
                                      .AddTo( Disposable );
            var ahdr2      = unitStatus.ObserveProperty( m => m.HasAhdr2Option )
                                      .ToReadOnlyReactivePropertySlim()
                                      .AddTo( Disposable );

            // CombineLatest emits only after both sides have a value, so Display gets its text at
            // construction.
            Display     = ahdr1.CombineLatest( ahdr2, SetAhdrString )
                               .ToReadOnlyReactivePropertySlim()
                               .AddTo( Disposable );
            IsEnabled   = ahdr1.CombineLatest( ahdr2, SetEnabled )
                               .ToReadOnlyReactivePropertySlim()
                               .AddTo( Disposable );
        }

        /// <summary>
        /// AHDRステータス文字列取得
        /// </summary>
        /// <param name="ahdr1">AHDR初期化フラグ</param>
        /// <param name="ahdr2">AHDR2初期化フラグ</param>
        /// <returns>
        /// - AHDR2初期化済み &rArr; <c>FA-96AHDR2</c>
        /// - AHDR初期化済み &rArr; <c>FA-96AHDR</c>
        /// - 初期化されていない &rArr; <c>Not Installed</c>
        /// </returns>
        private static string SetAhdrString( bool ahdr1, bool ahdr2 )
        {
            // AHDR2 takes precedence. (true, true) gives "FA-96AHDR2", (true, false) gives
            // "FA-96AHDR", and (false, false) gives "Not Installed".
            return ahdr2 ? "FA-96AHDR2" : ahdr1 ? "FA-96AHDR" : "Not Installed";
        }

        /// <summary>
        /// 有効フラグ取得
        /// </summary>
        /// <param name="ahdr1">AHDR初期化フラグ</param>
        /// <param name="ahdr2">AHDR2初期化フラグ</param>
        /// <returns>AHDRまたはAHDR2が初期化されている場合は真</returns>
        private static bool SetEnabled( bool ahdr1, bool ahdr2 )
        {
            // False only when both flags are false, which is the same case where the text is "Not
            // Installed".
            return ahdr1 || ahdr2;
        }
    }
}
