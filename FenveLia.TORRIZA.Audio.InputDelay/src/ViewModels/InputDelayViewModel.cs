using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.InputDelay;
using FenveLia.TORRIZA.Enums.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.InputDelay.ViewModels
{
    /// <summary>
    /// The input delay groups (SettingModel.Common.Audio.InputDelay), headed by their channels, with
    /// the choices of their auto tracking, and the commands that set a group's master delay to
    /// FS 1's or FS 2's delay.
    /// </summary>
    public class InputDelayViewModel : ViewModelBase
    {
        public InputDelayViewModel()
        {
            Model = SettingModel.Common.Audio.InputDelay;
            Groups = Model.Groups.Select((group, i) => new KeyValuePair<string, InputDelayGroupModel>(
                $"Ch.{i * group.Channels.Count + 1}-{(i + 1) * group.Channels.Count}", group)).ToList();
            AdjustFs1.Subscribe(group => group.RunDelaySet(DelayAdjustSelect.Fs1)).AddTo(Disposable);
            AdjustFs2.Subscribe(group => group.RunDelaySet(DelayAdjustSelect.Fs2)).AddTo(Disposable);
        }

        public InputDelayModel Model { get; }

        public List<KeyValuePair<string, InputDelayGroupModel>> Groups { get; }

        public IEnumerable<AutoTrackingDelay> AutoTrackingDelays { get; } = EnumHelper.GetCollection<AutoTrackingDelay>();

        public ReactiveCommand<InputDelayGroupModel> AdjustFs1 { get; } = new ReactiveCommand<InputDelayGroupModel>();

        public ReactiveCommand<InputDelayGroupModel> AdjustFs2 { get; } = new ReactiveCommand<InputDelayGroupModel>();
    }
}
