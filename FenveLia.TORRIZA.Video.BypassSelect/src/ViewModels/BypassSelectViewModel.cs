/*
 * Builds one mode combo box for each entry of the common video Bypass collection, named by the
 * alias of the entry's key.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.BypassSelect.ViewModels
{
    /// <summary>
    /// Bypass mode of each input (SettingModel.Common.Video.Bypass), headed by the input's name.
    /// </summary>
    public class BypassSelectViewModel : ViewModelBase
    {
        public BypassSelectViewModel()
        {
            // Built once and shared by every combo box, so all inputs offer the same
            // VideoOperateModes items.
            var modes = EnumHelper.GetCollection<VideoOperateModes>().Select(elem => new ComboBoxItemViewModel<VideoOperateModes>
            {
                Index = elem,
                Display = EnumHelper.GetEnumAlias(elem),
            }).ToArray();
            // Each entry's Mode gets a two-way synchronized reactive property, and it and its
            // combo box are added to Disposable; list order follows the collection's enumeration.
            Inputs = SettingModel.Common.Video.Bypass.Select(pair => new KeyValuePair<string, ComboBoxViewModel<VideoOperateModes>>(
                EnumHelper.GetEnumAlias(pair.Key),
                new ComboBoxViewModel<VideoOperateModes>(modes, pair.Value.ToReactivePropertyAsSynchronized(m => m.Mode).AddTo(Disposable)).AddTo(Disposable)))
                .ToList();
        }

        public List<KeyValuePair<string, ComboBoxViewModel<VideoOperateModes>>> Inputs { get; }
    }
}
