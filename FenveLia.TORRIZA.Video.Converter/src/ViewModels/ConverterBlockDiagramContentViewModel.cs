/*
 * Turns converter settings into read-only flags and a delay text that drive a block diagram view.
 * Each value follows a model property through ObserveProperty, so changes in the settings or delay
 * models update the diagram. Every subscription is added to Disposable, so disposing the view
 * model detaches it from the models.
 */
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class ConverterBlockDiagramContentViewModel:BindableAndDisposableBase
    {
        public IReadOnlyReactiveProperty<bool> FormatConvertEnabled { get; }
        public IReadOnlyReactiveProperty<bool> ResizeActivated { get; }
        public IReadOnlyReactiveProperty<bool> Detail2Activated { get; }

        public IReadOnlyReactiveProperty<string> DelayTime { get; }

        public ConverterBlockDiagramContentViewModel(IndividualConverterSettingModel model,
            DelayTimeSpanModel delay)
        {
            FormatConvertEnabled= model.ConverterFormat.ObserveProperty(m => m.Mode)
                .Select(v=> v== VideoOperateModes.Operate)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            ResizeActivated = model.Aspect.ObserveProperty(m => m.Scaling)
                .Select(val => val == ScalingEnable.Enable)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            DelayTime = delay.ObserveProperty(m => m.TotalDelayTime)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var enableNoise = model.NoiseReduce.ObserveProperty(m => m.Enable)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var enableEdgeadjust = model.ImageImprove.ObserveProperty(m => m.DirectionalEnable)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Because & binds tighter than |, this is (conv & image) | noise, so noise reduction
            // alone lights this block. For example, conv false, image true, noise true gives true,
            // and conv true, image true, noise false also gives true.
            Detail2Activated = FormatConvertEnabled.CombineLatest(enableEdgeadjust,enableNoise,(conv,image,noise)=> conv & image | noise)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }
    }
}
