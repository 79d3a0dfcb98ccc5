/*
 * Binds one direction's anti-alias settings to the view: a mode button and two combo boxes backed
 * by an AdvancedAntiAliasSettingModel. The mode is read from the model as an observable and
 * written back through a setter callback. Frequency and Level are synchronized with the model both
 * ways. IsManual follows the mode. Every subscription is collected in the base class's Disposable.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.Converter;
using FenveLia.TORRIZA.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Linq;
using System.Reactive.Linq;

namespace FenveLia.TORRIZA.Video.Converter.ViewModels
{
    public class AdvancedAntiAliasViewModel : BindableAndDisposableBase
    {
        public IReadOnlyReactiveProperty<bool> IsManual { get; }
        public StatefulButtonViewModel<AntiAliasMode> Mode { get; }
        public ComboBoxViewModel<AntiAliasFrequency> Frequency { get; }
        public ComboBoxViewModel<AntiAliasLevel> Level { get; }

        public AdvancedAntiAliasViewModel(AdvancedAntiAliasSettingModel model)
        {
            // IsManual and the Mode button share this single subscription to model.Mode.
            var observableMode = model.ObserveProperty(m => m.Mode).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
            // For example, if Mode changes to Manual, IsManual becomes true; any other mode makes
            // it false.
            IsManual = observableMode.Select(val => val == AntiAliasMode.Manual).ToReadOnlyReactivePropertySlim().AddTo(Disposable); ;

            // The button only reads from the observable. A new selection goes to model.Mode
            // through the callback and then comes back through observableMode.
            Mode = new(observableMode, val => model.Mode = val);

            // Builds one item for each value from EnumHelper.GetCollection, shown by its alias.
            // The synchronized property keeps the selection and model.Frequency in step in both
            // directions.
            Frequency = new(EnumHelper.GetCollection<AntiAliasFrequency>()
                                      .Select(element => new ComboBoxItemViewModel<AntiAliasFrequency>() { Index = element, Display = EnumHelper.GetEnumAlias(element) })
                           , model.ToReactivePropertyAsSynchronized(m => m.Frequency).AddTo(Disposable)
            );

            // Follows the same pattern as Frequency, bound to model.Level.
            Level = new(EnumHelper.GetCollection<AntiAliasLevel>()
                                  .Select(element => new ComboBoxItemViewModel<AntiAliasLevel>() { Index = element, Display = EnumHelper.GetEnumAlias(element) })
                       , model.ToReactivePropertyAsSynchronized(m => m.Level).AddTo(Disposable)
            );
        }
    }
}
