/*
 * Builds one sampling-rate combo box per channel pair of
 * SettingModel.Common.Audio.SampleRate.Rates. Every box shares one list of SamplingRate choices
 * and is two-way bound to its item's Rate.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.SampleRateConvert.ViewModels
{
    /// <summary>
    /// The sampling rate converter of each channel pair (SettingModel.Common.Audio.SampleRate),
    /// headed by its channels.
    /// </summary>
    public class SampleRateConvertViewModel : ViewModelBase
    {
        public SampleRateConvertViewModel()
        {
            var rates = EnumHelper.GetCollection<SamplingRate>().Select(rate => new ComboBoxItemViewModel<SamplingRate>
            {
                Index = rate,
                Display = EnumHelper.GetEnumAlias(rate),
            }).ToArray();
            // ChannelNum counts pairs from zero, so ChannelNum 0 heads "Ch. 1/ 2" and ChannelNum 7
            // heads "Ch.15/16"; the synchronized property writes each selection back to the model.
            Rates = SettingModel.Common.Audio.SampleRate.Rates.Select(item => new KeyValuePair<string, ComboBoxViewModel<SamplingRate>>(
                $"Ch.{item.ChannelNum * 2 + 1,2}/{item.ChannelNum * 2 + 2,2}",
                new ComboBoxViewModel<SamplingRate>(rates, item.ToReactivePropertyAsSynchronized(m => m.Rate).AddTo(Disposable)).AddTo(Disposable)))
                .ToList();
        }

        public List<KeyValuePair<string, ComboBoxViewModel<SamplingRate>>> Rates { get; }
    }
}
