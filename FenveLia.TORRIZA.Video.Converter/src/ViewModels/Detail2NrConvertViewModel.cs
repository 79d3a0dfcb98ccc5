/*
 * Builds the second detail page for one processor line, covering noise reduction and directional
 * interpolation. Detail2NrConvertViewModel keeps the navigated line in a nullable Index and
 * creates a new Detail2NrConvertContentViewModel for it, disposing the previous one. The content
 * view model connects sliders and toggle buttons to the line's noise-reduce and image-improve
 * settings. It derives enable and visibility flags by combining those settings with the unit's 4K
 * option and system mode, so each flag is recomputed when any input changes.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class Detail2NrConvertContentViewModel : BindableAndDisposableBase
    {
        public StatefulButtonViewModel<bool> Enable { get; }

        public IReadOnlyReactiveProperty<bool> IsOperate { get; }

        public VideoSliderViewModel RLevel { get; }

        public VideoSliderViewModel GLevel { get; }

        public VideoSliderViewModel BLevel { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowUhdOnlyFunction { get; }

        public IReadOnlyReactiveProperty<bool> CanControlEdgeDetect { get; }

        public IReadOnlyReactiveProperty<bool> CanControlDirectInterpolation { get; }

        public StatefulButtonViewModel<bool> DirectionInterpolation { get; }

        public VideoSliderViewModel EdgeDetectLevel { get; }

        public Detail2NrConvertContentViewModel(IndividualConverterSettingModel model, UnitStatusModel option, ProcessorLines line)
        {
            var v = model.ConverterFormat;
            var nrModel = model.NoiseReduce;

            // Operate mode on the converter format is the base condition for the interpolation
            // controls below.
            IsOperate = v.ObserveProperty(m => m.Mode)
                .Select(val => val == VideoOperateModes.Operate)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Shared by the toggle button and used as IsEnable for the three color sliders, so
            // turning noise reduction off disables them together.
            var noiseReduceEnabled = nrModel.ObserveProperty(m => m.Enable)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            Enable = new StatefulButtonViewModel<bool>(noiseReduceEnabled, value => { nrModel.Enable = value; });

            // Each color slider reads its level through ObserveProperty, writes user input back
            // through Callback, and uses the model's matching reset action.
            RLevel = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef = 1,
                Property = nrModel.ObserveProperty(m => m.RFilterLevel),
                Callback = value =>
                {
                    nrModel.RFilterLevel = value;
                },
                Reset = nrModel.RLevelReset,
                IsEnable = noiseReduceEnabled
            });
            GLevel = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef = 1,
                Property = nrModel.ObserveProperty(m => m.GFilterLevel),
                Callback = value =>
                {
                    nrModel.GFilterLevel = value;
                },
                Reset = nrModel.GLevelReset,
                IsEnable = noiseReduceEnabled
            });
            BLevel = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef = 1,
                Property = nrModel.ObserveProperty(m => m.BFilterLevel),
                Callback = value =>
                {
                    nrModel.BFilterLevel = value;
                },
                Reset = nrModel.BLevelReset,
                IsEnable = noiseReduceEnabled
            });

            var has4kOption= option.ObserveProperty(m => m.Has4KOption).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var mode= option.ObserveProperty(m => m.SystemMode).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // All three conditions must hold: Operate mode, a 4K option present and a system mode
            // other than Default give true, while Default mode alone gives false.
            CanControlDirectInterpolation= IsOperate.CombineLatest(has4kOption, mode
                , (ce, oe, sm) => ce && oe && sm != SystemMode.Default).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var directInterpolationEnabled= model.ImageImprove.ObserveProperty(m => m.DirectionalEnable)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            DirectionInterpolation=new StatefulButtonViewModel<bool>(directInterpolationEnabled, val => { model.ImageImprove.DirectionalEnable = val; });
            EdgeDetectLevel = new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef = 1,
                Property = model.ImageImprove.ObserveProperty(m=>m.EdgeDetectLevel),
                Reset = model.ImageImprove.EdgeDetectLevelReset,
                Callback = val =>
                {
                    model.ImageImprove.EdgeDetectLevel = val;
                }
            });

            // Edge detection can be controlled only when interpolation can be controlled and is
            // also switched on.
            CanControlEdgeDetect=CanControlDirectInterpolation.CombineLatest(directInterpolationEnabled, (cd,de)=>cd&de)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);

            // Collapsed whenever the mode is Default or the 4K option is absent; otherwise only
            // line FS1 shows the UHD-only controls. For example, FS1 with the option in a
            // non-Default mode gives Visible, and any other line gives Collapsed.
            ShowUhdOnlyFunction = mode.CombineLatest(has4kOption, (sm, opt) => 
            (sm==SystemMode.Default||!opt)? Visibility.Collapsed
                : line == ProcessorLines.FS1 ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }
    }

    public class Detail2NrConvertViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Nullable, so that before the first navigation no line is selected and Content stays
        /// null.
        /// </summary>
        private IReactiveProperty<ProcessorLines?> Index { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public IReadOnlyReactiveProperty<Detail2NrConvertContentViewModel> Content { get; }

        public Detail2NrConvertViewModel()
        {
            // The content receives the shared unit status rather than a per-line one, along with
            // the line that decides FS1-only visibility.
            Content = Index.Select(x => 
                x.HasValue ? 
                new Detail2NrConvertContentViewModel(this.SettingModel.Individuals[x.Value].Video.Converter
                    ,StatusModel.Common.UnitStatus,x.Value) : null)
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism keeps this view for a request only when it names the line already shown.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
