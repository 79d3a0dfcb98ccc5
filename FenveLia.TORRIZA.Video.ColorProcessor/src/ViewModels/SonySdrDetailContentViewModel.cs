/*
 * Binds one line's DynamicRangeConverter settings for the Sony SDR detail view. A combo box over
 * every SrLiveGamma value, labelled by alias, writes its selection to InputSrLiveGammaCurve, and
 * ConversionModeEnabled follows Bypass.
 */
using System;
using System.Linq;
using System.Reactive.Linq;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using Prism.Regions;
using Prism.Mvvm;

using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;

using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class SonySdrDetailContentViewModel : BindableAndDisposableBase
    {
        
        public SonySdrDetailContentViewModel(DynamicRangeConverterSettingModel model)
        {
            // ToReactivePropertyAsSynchronized keeps the selection and the model property in step
            // in both directions, so a change made to the curve in the model also moves the combo
            // box.
            this.SonySdr = new ComboBoxViewModel<SrLiveGamma>(
                EnumHelper.GetCollection<SrLiveGamma>().Select(elem => new ComboBoxItemViewModel<SrLiveGamma> { Index = elem, Display = elem.GetEnumAlias() })
                , model.ToReactivePropertyAsSynchronized(m => m.InputSrLiveGammaCurve));

            // Enabled only while Bypass is Operate; starts false until the model reports a
            // value.
            this.ConversionModeEnabled = model.ObserveProperty(m => m.Bypass).Select(bypass => bypass == VideoOperateModes.Operate).ToReadOnlyReactivePropertySlim(false).AddTo(base.Disposable);

        }

        public ComboBoxViewModel<SrLiveGamma> SonySdr { get; }

        public IReadOnlyReactiveProperty<bool> ConversionModeEnabled { get; }
    }
}
