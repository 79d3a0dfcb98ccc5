/*
 * Binds the TestMute settings of SettingModel.Common.Audio.ExtRemap to four stateful buttons and
 * derives a row visibility from the unit's system mode. Each button gets an observation of one
 * model property, which pushes the current value at once, and a lambda that writes the button's
 * new value back to that property.
 */
namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
	using FenveLia.TORRIZA.Core.Base;
	using Reactive.Bindings;
	using Reactive.Bindings.Extensions;
	using System.Windows;
	using System.Reactive.Linq;
	using FenveLia.TORRIZA.Enums.Common;
	using FenveLia.TORRIZA.Enums.Audio;

	public class AudioMuteViewModel : ViewModelBase
	{
		public AudioMuteViewModel()
		{
			{
				// All four buttons capture this one settings object, so they read from and write
				// to the same instance.
				var model = SettingModel.Common.Audio.ExtRemap.TestMute;

				// [全ch mute] ボタン
				MasterMute =
				  new StatefulButtonViewModel<bool>(
				      model.ObserveProperty( m => m.AllMute, isPushCurrentValueAtFirst: true ),
				      value => model.AllMute = value );

				// [embedded1] ボタン
				EmbeddedTestSig1 =
				  new StatefulButtonViewModel<TestSignal>(
				      model.ObserveProperty( m => m.Embedded1, isPushCurrentValueAtFirst: true ),
				      value => model.Embedded1 = value );

				// [embedded2] ボタン
				EmbeddedTestSig2 =
				  new StatefulButtonViewModel<TestSignal>(
				      model.ObserveProperty( m => m.Embedded2, isPushCurrentValueAtFirst: true ),
				      value => model.Embedded2 = value );

				// [AES] ボタン
				AesTestSig =
				  new StatefulButtonViewModel<TestSignal>(
				      model.ObserveProperty( m => m.Other, isPushCurrentValueAtFirst: true ),
				      value => model.Other = value );

				// 「3D-LUT BYPASS」行
				Hidden3dLutMode =
				  StatusModel.Common.UnitStatus
				     .ObserveProperty( m => m.SystemMode, isPushCurrentValueAtFirst: true )
				     .Select( val => ( val == SystemMode.Lut3D ) ? Visibility.Collapsed : Visibility.Visible )
				     .ToReadOnlyReactivePropertySlim( mode: ReactivePropertyMode.DistinctUntilChanged | ReactivePropertyMode.RaiseLatestValueOnSubscribe )
				     .AddTo( Disposable );
			}
		}
		public StatefulButtonViewModel<bool>  MasterMute        { get; }
		public StatefulButtonViewModel<TestSignal>  EmbeddedTestSig1 { get; }
		public StatefulButtonViewModel<TestSignal>  EmbeddedTestSig2 { get; }
		/// <summary>
		/// Bound to the model's Other property.
		/// </summary>
		public StatefulButtonViewModel<TestSignal>  AesTestSig       { get; }
		/// <summary>
		/// Collapsed when SystemMode is Lut3D and Visible for any other mode. DistinctUntilChanged
		/// drops repeated values, and RaiseLatestValueOnSubscribe gives a late binding the current
		/// value. The subscription is disposed with Disposable.
		/// </summary>
		public IReadOnlyReactiveProperty<Visibility> Hidden3dLutMode { get; }
	}
}
