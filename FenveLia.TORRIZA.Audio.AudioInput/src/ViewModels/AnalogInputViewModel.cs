/*
 * Builds the view model for an analog input settings screen by binding each control to the shared
 * AnalogB input settings model. Every control is fed an observable of a model property, plus
 * either a callback that writes the chosen value back or a two-way synchronized property. Four
 * channels are hard-coded for levels, polarities, headers and gain sliders. The four per-channel
 * gain sliders also receive the master gain as a read-only property. Subscriptions added to
 * Disposable are released together with the view model.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Gain;
using FenveLia.TORRIZA.Core.UserControl.Audio;
using FenveLia.TORRIZA.Enums.Audio;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    /// <summary>
    /// アナログ入力設定ViewModel
    /// </summary>
    public class AnalogInputViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// ターミネーション
        /// </summary>
        public StatefulButtonViewModel<AnalogAudioTerminal> Termination { get; }
        /// <summary>
        /// オーディオレベル
        /// </summary>
        public List<ComboBoxViewModel<AnalogAudioLevel>> AudioLevel { get; }
        /// <summary>
        /// 極性
        /// </summary>
        public List<StatefulButtonViewModel<Polarity>> Polarity { get; }
        /// <summary>
        /// コントロールマスター
        /// </summary>
        public GainSliderViewModel Master { get; }
        /// <summary>
        /// コントロールスレーブ
        /// </summary>
        public List<GainSliderViewModel> GainSlave { get; }
        /// <summary>
        /// ヘッダー
        /// </summary>
        public List<IReactiveProperty<string>> Header { get; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public AnalogInputViewModel()
        {
            // All controls below read from and write to this one settings object.
            var model = SettingModel.Common.Audio.Input.Option.AnalogB;
            // ターミネーション
            Termination = new StatefulButtonViewModel<AnalogAudioTerminal>(
                model
                    .ObserveProperty(m => m.Impedance),
                    value =>
                    {
                        // The button's shown state comes from the observed Impedance, not directly
                        // from the clicked value.
                        model.Impedance = value;
                    });
            // オーディオレベル
            var levelCollection =
                EnumHelper
                    .GetCollection<AnalogAudioLevel>()
                    .Select(element =>
                        new ComboBoxItemViewModel<AnalogAudioLevel>
                        {
                            Index = element,
                            Display = element.GetEnumAlias()
                        });
            // Indices run 0 to 3, so Levels, Polarities and Gains each need at least four entries.
            // levelCollection is a deferred query shared by all four boxes, so each enumeration
            // builds fresh item objects. The level properties are synchronized two-way and
            // disposed with the view model.
            AudioLevel =
                Enumerable
                    .Range(0, 4)
                    .Select(index =>
                    new ComboBoxViewModel<AnalogAudioLevel>(
                        levelCollection,
                        model.Levels[index]
                            .ToReactivePropertyAsSynchronized(
                                m => m.Level)
                            .AddTo(Disposable)))
                    .ToList();
            // 極性
            Polarity =
                Enumerable
                    .Range(0, 4)
                    .Select(index =>
                    new StatefulButtonViewModel<Polarity>(
                        model.Polarities[index].ObserveProperty(m => m.Polarity), value =>
                            {
                                // Each lambda captures its own index from Select, so each button
                                // writes only its own channel's polarity.
                                model.Polarities[index].Polarity = value;
                            }))
                    .ToList();
            // Master
            var masterSetting = new GainSliderViewModelConfig
            {
                Coef = 0.1,
                Property = model.Gain.ObserveProperty(m => m.Master),
                Callback = value =>
                {
                    // Gain changes made on the master slider go straight to the model's Master
                    // value.
                    model.Gain.Master = value;
                },
                Reset = model.Gain.MasterReset
            };
            // Unlike the channel sliders, the master slider is given no MasterProperty.
            Master = new GainSliderViewModel(masterSetting);

            // A single read-only view of Master is shared by all four channel sliders as their
            // MasterProperty.
            var masterProp =
                model
                    .Gain
                    .ObserveProperty(m => m.Master)
                    .ToReadOnlyReactivePropertySlim()
                    .AddTo(Disposable);
            // Header
            Header =
                Enumerable
                    .Range(0, 4)
                    .Select(i => new ReactivePropertySlim<string>(
                        $"Ch.{model.Gain.Gains[i].ChannelNumber,2}"))
                    .ToList<IReactiveProperty<string>>();
            // GainSlave
            var slaveProps =
                Enumerable
                    .Range(0, 4)
                    .Select(i => model
                        .Gain
                        .Gains[i]
                        .ObserveProperty(m => m.Gain)
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable))
                    .ToList();
            // The headers above are fixed strings taken at construction, with the number
            // right-aligned to width 2 (channel 3 gives "Ch. 3", channel 12 gives "Ch.12"). Each
            // channel slider pairs its own Gain observable from slaveProps with the shared master
            // value.
            GainSlave =
                Enumerable
                    .Range(0, 4)
                    .Select(i => new GainSliderViewModel(new GainSliderViewModelConfig
                    {
                        Coef = 0.1,
                        Property = slaveProps[i],
                        MasterProperty = masterProp,
                        Reset = model.Gain.Gains[i].ChReset,
                        Callback = value =>
                        {
                            // The captured i ties each slider to the matching entry in Gains.
                            model.Gain.Gains[i].Gain = value;
                        }
                    }))
                    .ToList();
        }

        /// <summary>
        /// Nothing is reloaded on arrival; bindings already follow the model.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext) { }
        /// <summary>
        /// Returning true lets Prism reuse this existing instance for every navigation to the view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;
        /// <summary>
        /// Nothing is saved on leaving, since edits are written to the model immediately.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }
}
