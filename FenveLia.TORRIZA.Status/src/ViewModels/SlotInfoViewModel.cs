/*
 * Exposes the two FPGA strings of a SlotInfoModel as read-only reactive properties for binding.
 * Each property follows changes to its model property. The subscriptions are released through
 * Disposable.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Status.Common;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Status.ViewModels
{
    /// <summary>
    /// モジュール情報 ViewModelクラス
    /// </summary>
    public class SlotInfoViewModel : BindableAndDisposableBase
    {
        /// <summary>
        /// FPGA 1
        /// </summary>
        public IReadOnlyReactiveProperty<string> Fpga1 { get; }

        /// <summary>
        /// FPGA 2
        /// </summary>
        public IReadOnlyReactiveProperty<string> Fpga2 { get; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">モジュール情報モデル</param>
        public SlotInfoViewModel( SlotInfoModel model )
        {
            // Starts with the model's current value, then receives every later change of Fpga1.
            Fpga1 = model.ObserveProperty( m => m.Fpga1 )
                         .ToReadOnlyReactivePropertySlim()
                         .AddTo( Disposable );

            // Same pattern as Fpga1, kept in a separate subscription.
            Fpga2 = model.ObserveProperty( m => m.Fpga2 )
                         .ToReadOnlyReactivePropertySlim()
                         .AddTo( Disposable );
        }
    }
}
