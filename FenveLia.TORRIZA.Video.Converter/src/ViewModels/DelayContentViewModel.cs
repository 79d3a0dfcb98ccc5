/*
 * Builds the bindable controls for the delay section of a converter settings screen from three
 * models: the per-converter settings, the unit settings and the processor status. Each slider and
 * the state button reads a model property through ObserveProperty and writes user changes back
 * through its callback. Both position sliders share one derived flag, so they can be adjusted only
 * while the converter delay mode is Fade. Section visibility follows the unit's frame delay mode,
 * and the warning text follows the processor status. Derived properties are added to Disposable so
 * their subscriptions end with this view model.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Unit;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using FenveLia.TORRIZA.Core.UserControl.Video;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;


namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class DelayContentViewModel:BindableAndDisposableBase
    {
        /// <summary>
        /// The three models are only read through observers and written through callbacks; none of
        /// them is stored in a field.
        /// </summary>
        public DelayContentViewModel(
            IndividualConverterSettingModel model,
            UnitSettingModel unit,
            ProcessorStatusModel sts
            )
        {
            // The image delay slider uses a coefficient of 0.1, unlike the 1 used by every other
            // slider here. Its callback writes the slider value straight into model.Delay.
            Delay = new VideoSliderViewModel(new VideoSliderViewModelConfig(){
                Property=model.ObserveProperty(m => m.Delay),
                Coef=0.1,
                Reset=model.DelayReset,
                Callback=(value)=>model.Delay=value
            });
            var dModel = model.ConverterDelay;
            // Is true only while ConverterDelay equals Fade. For example, switching the button to
            // None yields false, and both position sliders receive that as IsEnable.
            var fade = dModel.ObserveProperty(m => m.ConverterDelay)
                    .Select(value => value == Enums.Video.ConverterDelay.Fade)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            // The button observes the same property it sets, so a change made elsewhere in dModel
            // also updates the button state.
            ConverterDelay = new StatefulButtonViewModel<ConverterDelay>(
                dModel.ObserveProperty(m=>m.ConverterDelay),
                (value)=>dModel.ConverterDelay=value
            );
            // Horizontal and vertical sliders differ only in the property and reset they bind;
            // both depend on the shared fade flag.
            HorizontalDelay=new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef=1,
                IsEnable=fade,
                Callback=(value)=>dModel.Horizontal=value,
                Reset=dModel.HReset,
                Property=dModel.ObserveProperty(m=>m.Horizontal)
            });
            VerticalDelay=new VideoSliderViewModel(new VideoSliderViewModelConfig()
            {
                Coef=1,
                IsEnable=fade,
                Callback=(value)=>dModel.Vertical=value,
                Reset=dModel.VReset,
                Property=dModel.ObserveProperty(m=>m.Vertical)
            });
            // Only FrameDelayMode.Legacy shows the delay controls; every other mode collapses
            // them.
            IsVisibileDelay=unit.ObserveProperty(m=>m.DelayMode)
                    .Select(val => val == FrameDelayMode.Legacy ? Visibility.Visible : Visibility.Collapsed)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            // When FrameDelaySts is Enable, the alias text of the DelayNotOutput warning is shown.
            // Any other status gives an empty string, which clears the message.
            WarningMessage=sts.ObserveProperty(m=>m.FrameDelaySts)
                    .Select(val => val == AvailableFlag.Enable ? EnumHelper.GetEnumAlias(Core.Constants.WarningMessageList.DelayNotOutput) : "")
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
        }

        /// <summary>
        /// 画像遅延設定
        /// </summary>
        public VideoSliderViewModel Delay { get; }
        
        /// <summary>
        /// <para>映像と同期信号のタイミング調整設定</para>
        /// <para>(None/Fade) </para>
        /// </summary>
        public StatefulButtonViewModel<ConverterDelay> ConverterDelay { get; }

        /// <summary>
        /// <para>映像と同期信号の水平位置</para>
        /// <para>ConverterDelay=Fadeの時に調整可能</para>
        /// </summary>
        public VideoSliderViewModel HorizontalDelay { get; }

        /// <summary>
        /// <para>映像と同期信号の垂直位置</para>
        /// <para>ConverterDelay=Fadeの時に調整可能</para>
        /// </summary>
        public VideoSliderViewModel VerticalDelay { get; }

        /// <summary>
        /// <para>同期信号との位置関係調整つまみの表示・非表示</para>
        /// <para>OutSync/KeepDelay時に非表示</para>
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> IsVisibileDelay { get; }

        /// <summary>
        /// <para>警告メッセージ</para>
        /// </summary>
        public IReadOnlyReactiveProperty<string> WarningMessage { get; }
    }
}
