/*
 * Offers every GenlockSource value, labelled by alias, in one combo box bound to the unit's
 * reference source setting.
 */
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.ReferenceSource.ViewModels
{
    /// <summary>
    /// Reference (genlock) source of the unit: SettingModel.Common.Video.ReferenceSource.
    /// </summary>
    public class ReferenceSourceViewModel : ViewModelBase
    {
        public ReferenceSourceViewModel()
        {
            var sources = EnumHelper.GetCollection<GenlockSource>().Select(elem => new ComboBoxItemViewModel<GenlockSource>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            // ToReactivePropertyAsSynchronized keeps this property and ReferenceSource.Source in
            // step both ways; it and the combo box are added to Disposable, so disposal ends the
            // link.
            Source = new ComboBoxViewModel<GenlockSource>(sources, SettingModel.Common.Video.ReferenceSource.ToReactivePropertyAsSynchronized(m => m.Source).AddTo(Disposable)).AddTo(Disposable);
        }

        public ComboBoxViewModel<GenlockSource> Source { get; }
    }
}
