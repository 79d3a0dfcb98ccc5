/*
 * Turns an integer gain stream, in hundredths of a decibel, into display text: dB with two
 * decimals, and dB with its linear amplitude percentage. Every derived property is disposed with
 * the view model.
 */
using System;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class GainToPercent : ViewModelBase
    {
        public IReadOnlyReactiveProperty<string> Gain { get; }

        public IReadOnlyReactiveProperty<string> GainAndPercent { get; }

        public GainToPercent(IObservable<int> source)
        {
            // Scales the raw value, so an input of 600 becomes 6.00 dB.
            var dB = source.Select(val => val / 100d)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            Gain = dB.Select(val => $"{val:0.00} dB")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            GainAndPercent = dB.Select(val => $"{val:0.00} dB({Gain2Percent(val)} %)")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }

        /// <summary>
        /// Amplitude ratio 10^(dB/20) as a percentage, truncated toward zero: 6.00 dB gives 199 %,
        /// 0 dB gives 100 %, and -6.00 dB gives 50 %.
        /// </summary>
        private int Gain2Percent(double value) => (int)(Math.Pow(10d, value / 20) * 100);
    }
}
