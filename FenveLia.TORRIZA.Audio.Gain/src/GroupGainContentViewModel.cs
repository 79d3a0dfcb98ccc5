/*
 * Builds one header label and one gain slider per channel of a gain group. Each slider reads the
 * channel's Gain and the group's Master, and writes changes back to the channel through its
 * callback. The second constructor differs only in numbering the headers 16 higher when the group
 * is not MADI1.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Audio.Gain.Constants;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using FenveLia.TORRIZA.Core.UserControl.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.Gain.ViewModels
{
    public class GroupGainContentViewModel : BindableAndDisposableBase
    {
        public GroupGainContentViewModel(GainGroupModel model)
        {
            var masterProp = model.ObserveProperty(m => m.Master)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            // The count is read once, so channels added to Gains later get no header or slider.
            var count = model.Gains.Count;
            
            var slaveProps = Enumerable.Range(0, count)
                .Select(i => model.Gains[i].ObserveProperty(m => m.Gain)
                                 .ToReadOnlyReactivePropertySlim()
                                 .AddTo(Disposable))
                .ToList();

            // ",2" right-aligns the number to width 2, so channel 5 shows as "Ch. 5" and channel
            // 12 as "Ch.12".
            Header = Enumerable.Range(0, count)
                .Select(i => new ReactivePropertySlim<string>($"Ch.{model.Gains[i].ChannelNumber,2}")).ToList<IReactiveProperty<string>>();

            // Each lambda gets its own i as a parameter, so every callback writes to its own
            // channel. ToList builds all sliders immediately, which keeps Header[i] and Slave[i]
            // aligned with Gains[i].
            Slave = Enumerable.Range(0, count)
                .Select(i => new GainSliderViewModel(new GainSliderViewModelConfig
                {
                    Coef = 0.1,
                    Property = slaveProps[i],
                    MasterProperty = masterProp,
                    Reset = model.Gains[i].ChReset,
                    Callback = (value) => model.Gains[i].Gain = value
                })).ToList();
        }

        /// <summary>
        /// Same wiring as the constructor above. The only change is the header numbering, which
        /// depends on id.
        /// </summary>
        public GroupGainContentViewModel(GainGroupModel model, MadiGainGroupId id)
        {
            var masterProp = model.ObserveProperty(m => m.Master)
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);

            var count = model.Gains.Count;

            var slaveProps = Enumerable.Range(0, count)
                                       .Select(i => model.Gains[i].ObserveProperty(m => m.Gain)
                                                       .ToReadOnlyReactivePropertySlim()
                                                       .AddTo(Disposable))
                                       .ToList();

            //1系
            if (id == MadiGainGroupId.MADI1)
            {
                Header = Enumerable.Range(0, count)
                    .Select(i => new ReactivePropertySlim<string>($"Ch.{model.Gains[i].ChannelNumber,2}")).ToList<IReactiveProperty<string>>();
            }
            //2系
            else
            {
                // The second group's channels continue after the first, so channel 1 shows as
                // "Ch.17".
                Header = Enumerable.Range(0, count)
                    .Select(i => new ReactivePropertySlim<string>($"Ch.{model.Gains[i].ChannelNumber + 16,2}")).ToList<IReactiveProperty<string>>();
            }

            Slave = Enumerable.Range(0, count)
                              .Select(i => new GainSliderViewModel(new GainSliderViewModelConfig
                              {
                                  Coef = 0.1,
                                  Property = slaveProps[i],
                                  MasterProperty = masterProp,
                                  Reset = model.Gains[i].ChReset,
                                  Callback = (value) => model.Gains[i].Gain = value
                              })).ToList();
        }

        public List<GainSliderViewModel> Slave { get; }

        public List<IReactiveProperty<string>> Header { get; }
    }
}
