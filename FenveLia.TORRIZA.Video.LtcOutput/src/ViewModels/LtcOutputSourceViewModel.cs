/*
 * Builds one combo box listing every LtcOutputSource value by its alias, bound to the common
 * ancillary setting's LtcOutputSource.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Ancillary;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.LtcOutput.ViewModels
{
    /// <summary>
    /// Source of the LTC output: SettingModel.Common.Ancillary.LtcOutputSource.
    /// </summary>
    public class LtcOutputSourceViewModel : ViewModelBase
    {
        public LtcOutputSourceViewModel()
        {
            var sources = EnumHelper.GetCollection<LtcOutputSource>().Select(elem => new ComboBoxItemViewModel<LtcOutputSource>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            // The setting is wrapped in a two-way synchronized reactive property; it and the combo
            // box both go into Disposable, so disposing the view model ends the binding.
            Source = new ComboBoxViewModel<LtcOutputSource>(sources, SettingModel.Common.Ancillary.ToReactivePropertyAsSynchronized(m => m.LtcOutputSource).AddTo(Disposable)).AddTo(Disposable);
        }

        public ComboBoxViewModel<LtcOutputSource> Source { get; }
    }
}
