/*
 * View model for an AES audio input settings page whose category comes from the "category"
 * navigation parameter. That category picks either the option or the main AES settings, and fresh
 * terminal and hysteresis content view models are built over them. Slot B and slot C option status
 * is combined with the category to decide whether terminal output is enabled.
 */
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.AudioInput.ViewModels
{
    public class AesSettingViewModel : ViewModelBase, INavigationAware
    {
        public AesSettingViewModel()
        {
            // A new content view model is built each time the category changes; OptAes selects
            // the option settings, every other category the main ones.
            TerminalContent = Category.Select(x =>
                new TerminalIOContentViewModel(x == AudioCategory.OptAes
                    ? SettingModel.Common.Audio.Input.Option.Aes.Terminals
                    : SettingModel.Common.Audio.Input.Aes.Terminals))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // DisposePreviousValue disposes the old content view model once a new category
            // produces its replacement, and AddTo ties the chain's lifetime to Disposable.
            HysteresisContent = Category.Select(x =>
                new HysteresisContentViewModel(x == AudioCategory.OptAes
                    ? SettingModel.Common.Audio.Input.Option.Aes.Hysteresises
                    : SettingModel.Common.Audio.Input.Aes.Hysteresises))
                .DisposePreviousValue()
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
            // ObserveProperty emits the current slot option first and then each change, so the
            // flags hold a value before any navigation.
            var isSlotCAes = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotCOption)
                .Select(val => val == Enums.Common.SlotCOption.AesUblc)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            var isSlotBAes = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption)
                .Select(val => val == Enums.Common.SlotBOption.AesUblc)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // True when slot B or slot C carries an AesUblc board.
            var option = isSlotBAes.CombineLatest(isSlotCAes, (b, c) => b || c)
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // Terminal output is disabled only for the Aes category while such a board is
            // fitted; every other category keeps it enabled.
            IsTerminalOutputEnable = Category.CombineLatest(option, (cat, opt) => !(cat == AudioCategory.Aes && opt))
                .ToReadOnlyReactivePropertySlim().AddTo(Disposable);
        }

        /// <summary>
        /// ReactivePropertySlim replays its value to new subscribers, so each derived property is
        /// first computed from the default category, before OnNavigatedTo sets the real one.
        /// </summary>
        private IReactiveProperty<AudioCategory> Category { get; } 
            = new ReactivePropertySlim<AudioCategory>();

        public IReadOnlyReactiveProperty<TerminalIOContentViewModel> TerminalContent { get; }
        public IReadOnlyReactiveProperty<HysteresisContentViewModel> HysteresisContent { get; }
        public IReadOnlyReactiveProperty<bool> IsTerminalOutputEnable { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The parameter must hold a boxed AudioCategory or the cast throws; setting the same
            // category again does not rebuild the content view models.
            Category.Value = (AudioCategory)navigationContext.Parameters["category"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for a matching category; for any other category it
            // creates a new view and view model.
            return Category.Value == (AudioCategory)navigationContext.Parameters["category"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
