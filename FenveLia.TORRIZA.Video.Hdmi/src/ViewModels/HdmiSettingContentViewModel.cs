/*
 * Binds one HDMI setting model to the screen. Four stateful buttons read each setting through
 * ObserveProperty and write user choices straight back to the model. Derived flags follow the
 * model and the format status: manual mode, RGB range enabled only for the RGB color space, and
 * colorimetry disabled for the 525 and 625 line standards, which in turn shows a warning. The
 * derived subscriptions are added to Disposable, so they end when the view model is disposed.
 */
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using FenveLia.TORRIZA.Core.Base;

using Prism.Regions;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Video.Hdmi;
using FenveLia.TORRIZA.Enums.Video;
using FenveLia.TORRIZA.Enums.Status;
using FenveLia.TORRIZA.Video.Hdmi.Constants;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Video.Hdmi.ViewModels {
    public class HdmiSettingContentViewModel : BindableAndDisposableBase {
        public HdmiSettingContentViewModel(HdmiSettingModel model, VideoFormatStatusModel status, HdmiStatusModel hdmiSts) {
            // Each button gets the model's current value as an observable and a callback that
            // writes a new choice into the model, so the model stays the single holder of the
            // value.
            Mode = new StatefulButtonViewModel<HdmiMode>(
                model.ObserveProperty(m => m.Mode),
                value => model.Mode = value
                );
            ColorSpace = new StatefulButtonViewModel<HdmiColorSpace>(
                model.ObserveProperty(m => m.ColorSpace),
                value => model.ColorSpace = value
                );
            RgbRange = new StatefulButtonViewModel<HdmiRgbRange>(
                model.ObserveProperty(m => m.RgbRange),
                value => model.RgbRange = value
                );
            Colorimetry = new StatefulButtonViewModel<HdmiColorimetry>(
                model.ObserveProperty(m => m.Colorimetry),
                value => model.Colorimetry = value
                );

            IsManual = model.ObserveProperty(m => m.Mode)
                .Select(val => val == HdmiMode.Manual)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            IsEnabledRgbRange = model.ObserveProperty(m => m.ColorSpace)
                .Select(val => val == HdmiColorSpace.Rgb)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // For example, Std525 or Std625 give false, and any other standard gives true.
            IsEnabledColorimetry = status.ObserveProperty(m => m.Standard)
                .Select(val => val != FormatStandardStatus.Std525 && val != FormatStandardStatus.Std625)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // Hidden, rather than Collapsed, keeps the warning's layout space while colorimetry is
            // enabled.
            ShowWarningMessage = IsEnabledColorimetry.Select(val => val ? Visibility.Hidden : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // get status sts
            HdmiFormatSts = new VideoFormatStatusItemForHdmi(status, hdmiSts, model).SimpleFormatHdmi;
        }
        public StatefulButtonViewModel<HdmiMode> Mode { get; }
        public StatefulButtonViewModel<HdmiColorSpace> ColorSpace { get; }
        public StatefulButtonViewModel<HdmiRgbRange> RgbRange { get; }
        public StatefulButtonViewModel<HdmiColorimetry> Colorimetry { get; }
        public IReadOnlyReactiveProperty<bool> IsManual { get; }
        public IReadOnlyReactiveProperty<bool> IsEnabledRgbRange { get; }
        public IReadOnlyReactiveProperty<bool> IsEnabledColorimetry { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowWarningMessage { get; }
        public IReadOnlyReactiveProperty<string> HdmiFormatSts { get; }
    }
}
