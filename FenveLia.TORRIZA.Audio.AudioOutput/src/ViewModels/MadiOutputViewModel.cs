/*
 * Builds the view model for the MADI output settings: two combo boxes, one for the output mode and
 * one for the output select. Each lists every value of its enum, with the value's alias as the
 * shown text, and is bound both ways to the same settings object. The bindings are added to
 * Disposable, so they are released with this view model.
 */
using System;
using System.Linq;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using Prism.Regions;

using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Output;

namespace FenveLia.TORRIZA.Audio.AudioOutput.ViewModels
{
    public class MadiOutputViewModel: ViewModelBase
    {
        public ComboBoxViewModel<MadiOutputMode> Mode { get; }

        public ComboBoxViewModel<MadiOutputSelect> OutputSelect { get;}

        public MadiOutputViewModel()
        {
            // Both combo boxes read and write this one settings object.
            var model = SettingModel.Common.Audio.Output.Option.Madi;
            var modeCollection = EnumHelper.GetCollection<MadiOutputMode>().Select(element =>
                new ComboBoxItemViewModel<MadiOutputMode>()
                {
                    Index = element,
                    Display = element.GetEnumAlias()
                });
            // Changes flow both ways: a pick in the combo box writes OutputMode, and a change to
            // the model updates the combo box.
            this.Mode = new ComboBoxViewModel<MadiOutputMode>(
                modeCollection, model.ToReactivePropertyAsSynchronized(m => m.OutputMode).AddTo(Disposable));

            var selectCollection = EnumHelper.GetCollection<MadiOutputSelect>().Select(element =>
                new ComboBoxItemViewModel<MadiOutputSelect>()
                {
                    Index = element,
                    Display = element.GetEnumAlias()
                });
            this.OutputSelect = new ComboBoxViewModel<MadiOutputSelect>(
                selectCollection, model.ToReactivePropertyAsSynchronized(m => m.OutputSelect).AddTo(Disposable));
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true, with no check of the context, accepts every request to reuse this
            // instance.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
