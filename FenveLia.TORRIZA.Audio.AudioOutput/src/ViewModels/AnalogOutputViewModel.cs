/*
 * Binds the analog audio output screen to the AnalogB output option in SettingModel. Four level
 * combo boxes offer every AnalogAudioLevel value, shown by its alias. Each combo box stays
 * synchronized both ways with the Level of one entry in model.Levels. The impedance button
 * observes ImpedanceMatch, starting from its current value, and writes the chosen value back
 * through the setter lambda. Subscriptions are added to Disposable so they are released with the
 * view model.
 */
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Enums.Common;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    /// <summary>
    /// アナログオーディオ出力ViewModel
    /// </summary>
    public class AnalogOutputViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>コンストラクタ</summary>
        public AnalogOutputViewModel()
        {
            //レベル選択用リスト
            var levelCollection = EnumHelper.GetCollection<AnalogAudioLevel>()
                .Select(element => new ComboBoxItemViewModel<AnalogAudioLevel>
                {
                    Index = element,
                    Display = element.GetEnumAlias()
                });

            // All bindings below hold this one AnalogB object, so replacing it on SettingModel
            // after construction leaves them bound to the old instance.
            var model = SettingModel.Common.Audio.Output.Option.AnalogB;

            // Indices 0 to 3 create four combo boxes, so model.Levels needs at least four entries
            // or indexing throws. AudioLevel[i] is bound to Levels[i].
            AudioLevel = Enumerable.Range(0, 4).Select(index => new ComboBoxViewModel<AnalogAudioLevel>(
                        levelCollection,
                        model.Levels[index].ToReactivePropertyAsSynchronized(m => m.Level)
                            .AddTo(Disposable))).ToList();

            //Impedance
            LoadImpedance = new StatefulButtonViewModel<AnalogAudioTerminal>(
                model.ObserveProperty(m => m.ImpedanceMatch, true),
                value => model.ImpedanceMatch = value);
        }

        /// <summary>オーディオレベル</summary>
        public System.Collections.Generic.List<ComboBoxViewModel<AnalogAudioLevel>> AudioLevel { get; }

        /// <summary>インピーダンス読込み</summary>
        public StatefulButtonViewModel<AnalogAudioTerminal> LoadImpedance { get; }

        #region INavigationAware

        /// <summary>ナビゲーション完了後</summary>
        /// <param name="navigationContext">ナビゲーション情報</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        /// <summary>ナビゲーション遷移先の決定</summary>
        /// <param name="navigationContext">ナビゲーション情報</param>
        /// <returns>遷移可能かどうか(true:可能,false:不可)</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance when the view is navigated to again,
            // instead of building new bindings.
            return true;
        }

        /// <summary>ナビゲーションが行われる前</summary>
        /// <param name="navigationContext">ナビゲーション情報</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion
    }
}
