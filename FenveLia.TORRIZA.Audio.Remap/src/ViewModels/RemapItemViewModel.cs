/*
 * Serves as a Prism navigation target that shows one four-channel block of the audio remap
 * settings. OnNavigatedTo takes the "channel" and "remap" parameters into Index and RemapId.
 * Content recombines their latest values into a new RemapItemContentViewModel over items index*4
 * to index*4+3 of the remap list selected by the id, and disposes the previous one.
 * IsNavigationTarget lets an existing instance be reused only when both parameters match its
 * current ones.
 */
using Prism.Regions;
using System;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Audio.Remap.Constants;
using FenveLia.TORRIZA.Enums.Common;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.Input;
using FenveLia.TORRIZA.Enums.Audio;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;

namespace FenveLia.TORRIZA.Audio.Remap.ViewModels
{
    public class RemapItemViewModel : ViewModelBase, INavigationAware
    {
        /// <summary>
        /// Index is the block number of four channels. RemapId starts as Dummy, so Content is null
        /// until navigation sets it.
        /// </summary>
        private IReactiveProperty<int> Index { get; } = new ReactivePropertySlim<int>();
        private IReactiveProperty<RemapViewId> RemapId { get; } = new ReactivePropertySlim<RemapViewId>(RemapViewId.Dummy);

        public RemapItemViewModel()
        {
            var model = SettingModel.Common.Audio.Remap;
            // This is a deferred LINQ query that lists the SingleChannel values not filtered as
            // "NotImpl". It is re-run each time it is enumerated.
            var collection = FenveLia.TORRIZA.Core.Helpers.EnumHelper.GetCollection<SingleChannel>()
                                .Where(val => !FenveLia.TORRIZA.Core.Helpers.EnumHelper.GetEnumFilters(val).Contains("NotImpl"))
                                .Select(element => new ComboBoxItemViewModel<SingleChannel>()
            {
                Index = element,
                Display = FenveLia.TORRIZA.Core.Helpers.EnumHelper.GetEnumAlias(element),
            });
            var terminal = SettingModel.Common.Audio.Input;
            // True while slot C reports the AesUblc option.
            var aesUblc = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotCOption, true).Select(m => m == SlotCOption.AesUblc).ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
            // Slot B is compared with SlotBOption.AesUblc.
            var aesUbld = StatusModel.Common.UnitStatus.ObserveProperty(m => m.SlotBOption, true).Select(m => m == SlotBOption.AesUblc).ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);
            // True when either slot has the AesUblc option. Only the Aes case receives it, where
            // it keeps the controls enabled even when the terminal is an output.
            var hasUblc = aesUbld.CombineLatest(aesUblc, (b, c) => b | c).ToReadOnlyReactivePropertySlim(false).AddTo(Disposable);

            // Both inputs publish their current values, so Content is first computed with index 0
            // and Dummy, giving null. In OnNavigatedTo, setting Index before RemapId can build an
            // intermediate value that the following update replaces.
            Content = Index.CombineLatest(RemapId, (index, id) =>
            {
                switch (id)
                {
                    case RemapViewId.Dummy:
                        return null;
                    case RemapViewId.Embedded1:
                        // GetRange takes four items starting at index*4, so index 1 gives items 4
                        // to 7. The new list holds the same item objects, so the bindings edit the
                        // settings model itself.
                        return new RemapItemContentViewModel(model.Embedded1.GetRange(index * 4, 4), collection, SettingModel.Common.Audio.Source);
                    case RemapViewId.Embedded2:
                        return new RemapItemContentViewModel(model.Embedded2.GetRange(index * 4, 4), collection, SettingModel.Common.Audio.Source);
                    case RemapViewId.Aes:
                        // The AES terminal with the same position as the block decides
                        // ControlEnabled, together with hasUblc.
                        return new RemapItemContentViewModel(model.Aes.GetRange(index * 4, 4), terminal.Aes.Terminals[index], hasUblc, collection, SettingModel.Common.Audio.Source);
                    case RemapViewId.AES_UBL:
                        // No extra signal is passed here, so the controls are enabled only while
                        // this option terminal is an input.
                        return new RemapItemContentViewModel(model.Option.GetRange(index * 4, 4), terminal.Option.Aes.Terminals[index], collection, SettingModel.Common.Audio.Source);
                    case RemapViewId.Analog:
                        // The Analog view edits the AnalogB list.
                        return new RemapItemContentViewModel(model.AnalogB.GetRange(index * 4, 4), collection, SettingModel.Common.Audio.Source);
                    case RemapViewId.Madi:
                        return new RemapItemContentViewModel(model.Madi.GetRange(index * 4, 4), collection, SettingModel.Common.Audio.Source);
                    case RemapViewId.Dante:
                        return new RemapItemContentViewModel(model.Dante.GetRange(index * 4, 4), collection, SettingModel.Common.Audio.Source);
                    default:
                        // Any id without a case, including values added later, throws.
                        throw new ArgumentOutOfRangeException("id", id, null);
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim(null).AddTo(Disposable);
        }

        /// <summary>
        /// Channels 0 to 3 map to 0, and 4 and above map to 1.
        /// </summary>
        private int CalcIndex(int index)
        {
            return index < 4 ? 0 : 1;
        }

        public IReadOnlyReactiveProperty<RemapItemContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Both parameters must be present and hold an int and a RemapViewId, or the casts
            // throw.
            Index.Value = (int)navigationContext.Parameters["channel"];
            RemapId.Value = (RemapViewId)navigationContext.Parameters["remap"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Prism reuses this instance only for the same block and the same remap view.
            // Otherwise it creates a new one.
            return Index.Value == (int)navigationContext.Parameters["channel"]
                && RemapId.Value == (RemapViewId)navigationContext.Parameters["remap"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        { }
    }
}
