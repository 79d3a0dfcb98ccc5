/*
 * Connects a device integer to a double slider value. Incoming integers are multiplied by Coef
 * into Value, and Value changes are divided by Coef, rounded, throttled for 200 ms and passed to
 * Callback. When MasterProperty is set, the slider shows slave plus master, and the master part is
 * subtracted again before the value is written back. Command calls Reset.
 */
using System;
using System.Linq;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Windows;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;

namespace FenveLia.TORRIZA.Core.UserControl.Audio
{
    public class GainSliderViewModelConfig
    {
        public Action Reset { get; set; }
        public IObservable<int> Property { get; set; }
        public IObservable<int> MasterProperty { get; set; }
        public IObservable<bool> IsEnable { get; set; }
        public double Coef { get; set; }
        public Action<int> Callback { get; set; }
    }

    public class GainSliderViewModel : BindableAndDisposableBase
    {
        public ReactiveCommand Command { get; } = new ReactiveCommand();
        public IReactiveProperty<double> Value { get; }

        public GainSliderViewModel(GainSliderViewModelConfig config)
        {
            {
                if (config.MasterProperty == null)
                {
                    // Example: Coef 0.5 and Property 20 give Value 10, and moving the slider to
                    // 10.3 sends round(20.6) = 21. Math.Round rounds halves to even, so 20.5 sends
                    // 20.
                    this.Value = config.Property
                        .Select(i => i * config.Coef)
                        .ToReactiveProperty()
                        .AddTo(this.Disposable);

                    // Value changes that come from Property also reach this subscription, so
                    // Callback receives them back after the throttle.
                    this.Value
                        .Throttle(TimeSpan.FromMilliseconds(200))
                        .Subscribe(d => config.Callback((int)Math.Round(d / config.Coef)));
                }
                else
                {
                    // Example: Coef 0.5, slave 20 and master 4 show 12; moving the slider to 13
                    // sends round(26) - 4 = 22.
                    this.Value = Observable.CombineLatest(config.Property, config.MasterProperty, (slave, master) => slave + master)
                        .Select(i => i * config.Coef)
                        .ToReactiveProperty()
                        .AddTo(this.Disposable);

                    this.Value
                        .CombineLatest(config.MasterProperty, (slave, master) => (int)Math.Round(slave / config.Coef) - master)
                        .Throttle(TimeSpan.FromMilliseconds(200))
                        .Subscribe(val => config.Callback(val))
                        .AddTo(this.Disposable);
                }

                // リセットコマンド
                this.Command.Subscribe(_ => config.Reset());
            }
        }
    }
}
