/*
 * Exposes an integer source stream as a slider value scaled by Coef. After 200 ms without further
 * change, it reports the value back as an integer through config.Callback. When MasterProperty is
 * given, the slider shows master plus offset and reports only the offset.
 */
using FenveLia.TORRIZA.Core.Base;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Core.UserControl.Video
{
    public class VideoSliderViewModel : BindableAndDisposableBase
    {
        public ReactiveCommand Command { get; } = new ReactiveCommand();
        public IReactiveProperty<double> Value { get; }
        public ReactiveProperty<bool> IsEnable { get; }

        public VideoSliderViewModel(VideoSliderViewModelConfig config)
        {
            if (config.MasterProperty == null)
            {
                // Example: with Coef 0.1, a source value of 25 gives Value 2.5, and setting Value
                // to 3.0 calls Callback(30). Source updates also reach Callback.
                Value = config.Property.Select(i => i * config.Coef).ToReactiveProperty().AddTo(Disposable);
                Value.Throttle(TimeSpan.FromMilliseconds(200)).Subscribe(d =>
                {
                    config.Callback((int)Math.Round(d/config.Coef));
                });
            }
            else
            {
                Value = config.Property.CombineLatest(config.MasterProperty, (slave, master) => slave + master).Select(i => i * config.Coef).ToReactiveProperty().AddTo(Disposable);
                
                // Example: with Coef 0.5, slave 4 and master 10, Value is 7; setting Value to 8
                // gives round(16) - 10 = 6.
                Value.CombineLatest(config.MasterProperty, (slave, master) => (int)Math.Round(slave / config.Coef) - master ).Throttle(TimeSpan.FromMilliseconds(200)).Subscribe(val =>
                {
                    config.Callback(val);
                }).AddTo(Disposable);
            }

            // Without a source stream, IsEnable is fixed at true; otherwise it is false until the
            // source first emits.
            IsEnable = config.IsEnable == null ? new ReactiveProperty<bool>(true).AddTo(Disposable) : 
                config.IsEnable.ToReactiveProperty(false).AddTo(Disposable);
            Command.Subscribe(_ =>
            {
                config.Reset();
            });
        }
    }

    public class VideoSliderViewModelConfig
    {
        public IObservable<int> Property { get; set; }
        public IObservable<int> MasterProperty { get; set; }
        public Action Reset { get; set; }
        public IObservable<bool> IsEnable { get; set; }
        public double Coef { get; set; }
        public Action<int> Callback { get; set; }
    }
}
