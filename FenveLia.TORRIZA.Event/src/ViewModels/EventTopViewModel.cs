/*
 * Backs the event tab, where the user picks the event applied at startup, loads and saves events
 * by number, sets the load mode and sees per-line input trigger panels. Selector values are
 * two-way synchronized with the shared SettingModel.Event, and the two commands call its load and
 * save methods. Event names fill three combo boxes whose indexes are shifted by fixed leading
 * entries, and later renames are written into the same items. The save list is cut to the
 * permitted slot count, and several visibilities follow the unit status and core model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;
using FenveLia.TORRIZA.Enums.EventMemory;
using FenveLia.TORRIZA.Event.UserControls;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Event.ViewModels
{
  public class EventTopViewModel : ViewModelBase
  {
    public EventTopViewModel()
    {
      var settingModel = SettingModel.Event;

      LoadEventCommand.Subscribe(_ => settingModel.LoadEvent());
      SaveEventCommand.Subscribe(_ => settingModel.SaveEvent());

      {
        // Startup entries: index 0 is "Last Settings" and 1 is "Default" (Default is inserted
        // first and pushed down), then event n sits at index n + 2.
        var startupList = settingModel.EventNames.Select(item => item.Name).ToList();
        startupList.Insert(0, "Default");
        startupList.Insert(0, "Last Settings");
        // 102 items are read by index, so EventNames must hold at least 100 names; a null name is
        // shown as an empty string.
        var startupCollection = Enumerable.Range(0, 100 + 2).Select(
            i =>
            new ComboBoxItemViewModel<int>
            {
              Index = i,
              Display = startupList[i] ?? "",
            });

        Startup = new ComboBoxViewModel<int>(
            startupCollection,
            settingModel.ToReactivePropertyAsSynchronized(m => m.StartUp)
                .AddTo(Disposable));
      }

      {
        var loadList = settingModel.EventNames.Select(item => item.Name).ToList();
        loadList.Insert(0, "Default");
        // Load entries: index 0 is "Default" and event n sits at index n + 1, 101 items in all.
        var loadCollection = Enumerable.Range(0, 100 + 1).Select(
            i =>
            new ComboBoxItemViewModel<int>
            {
              Index = i,
              Display = loadList[i] ?? "",
            });

        LoadNum = new ComboBoxViewModel<int>(
            loadCollection,
            settingModel.ToReactivePropertyAsSynchronized(m => m.LoadEventNum)
                .AddTo(Disposable));
      }

      {
        var saveList = settingModel.EventNames.Select(item => item.Name).ToList();
        // Save slots have no leading entry and are numbered from 1, so event 0 is slot 1. ToArray
        // keeps one fixed set of item objects that each Take below yields again.
        var saveCollection = Enumerable.Range(0, 100).Select(
            i =>
            new ComboBoxItemViewModel<int>
            {
              Index = i + 1,
              Display = saveList[i] ?? "",
            }).ToArray();

        SaveNum = new ComboBoxViewModel<int>(
            saveCollection,
            settingModel.ToReactivePropertyAsSynchronized(m => m.SaveEventNum)
                .AddTo(Disposable));
        // PermissionEventSave is used as the number of save slots offered; its current value is
        // pushed first, so the list is trimmed at construction.
        var permissionSaveCollection = settingModel
            .ObserveProperty(m => m.PermissionEventSave, true)
            .ToReadOnlyReactivePropertySlim()
            .AddTo(Disposable);
        permissionSaveCollection.Subscribe(
            val =>
            {
              // Read before the list is replaced, so the check uses the slot chosen beforehand.
              var current = settingModel.SaveEventNum;
              SaveNum.ChangeCollection(saveCollection.Take(val));
              // Because slots start at 1, Count equals the highest allowed slot. With slot 50
              // selected and a permission of 10, the selection moves to slot 10; with 0 slots the
              // selection is left alone.
              if (SaveNum.ItemSource.Count < current && SaveNum.ItemSource.Count != 0)
              {
                SaveNum.CurrentItem.Value = SaveNum.ItemSource.Last();
              }
            });

        // A permission of 0 hides saving entirely.
        SaveEventVisibility = permissionSaveCollection.Select(
                val => val == 0 ? Visibility.Collapsed : Visibility.Visible)
            .ToReadOnlyReactivePropertySlim()
            .AddTo(Disposable);
      }

      //--------------------------------------------For Sync EventMemory

      //Event Name Collection
      EventNameCollection = settingModel.EventNames.Select(
          m => m.ObserveProperty(a => a.Name, true)
              .ToReadOnlyReactivePropertySlim()
              .AddTo(Disposable));

      // Each name stream emits at once and on every rename, overwriting the matching item in all
      // three lists, so Startup, LoadNum and SaveNum must already exist when this runs.
      EventNameCollection.ForEach(
          (item, idx) =>
          {
            item.Subscribe(
                v =>
                {
                  // Offsets 2 and 1 skip the fixed leading entries; the save list may be trimmed,
                  // so its index is checked first.
                  Startup.ItemSource[idx + 2].Display = v;
                  LoadNum.ItemSource[idx + 1].Display = v;
                  if (SaveNum.ItemSource.Count > idx)
                  {
                    SaveNum.ItemSource[idx].Display = v;
                  }
                });
          });

      //Load Mode
      var modeCollection = EnumHelper.GetCollection<EventLoadMode>().Select(
          val => new ComboBoxItemViewModel<EventLoadMode>
          {
            Index = val,
            Display = EnumHelper.GetEnumAlias(val),
          });

      // Offers every EventLoadMode value, showing its alias.
      LoadMode = new ComboBoxViewModel<EventLoadMode>(
          modeCollection,
          settingModel.ToReactivePropertyAsSynchronized(m => m.LoadMode)
              .AddTo(Disposable));

      // Mirrors the core model's tab visibility.
      TabVisibility = CoreModel.ObserveProperty(m => m.TabVisibility, true)
          .ToReadOnlyReactivePropertySlim()
          .AddTo(Disposable);

      // Each trigger list holds one view model for FS1 and one for FS2.
      InputFormatTriggers = new List<InputFormatEventTriggerControlViewModel>
                            {
                                new InputFormatEventTriggerControlViewModel(ProcessorLines.FS1),
                                new InputFormatEventTriggerControlViewModel(ProcessorLines.FS2)
                            };

      InputAudioTriggers = new List<InputAudioEventTriggerControlViewModel>
                           {
                               new InputAudioEventTriggerControlViewModel(ProcessorLines.FS1),
                               new InputAudioEventTriggerControlViewModel(ProcessorLines.FS2)
                           };

      InputAncillaryTriggers = new List<InputAncillaryEventTriggerControlViewModel>
                               {
                                   new InputAncillaryEventTriggerControlViewModel(
                                       ProcessorLines.FS1),
                                   new InputAncillaryEventTriggerControlViewModel(
                                       ProcessorLines.FS2)
                               };

      // Hdx2 is only held until the first status value, which ObserveProperty pushes immediately.
      var sys = StatusModel.Common.UnitStatus
          .ObserveProperty(m => m.SystemMode, true)
          .ToReadOnlyReactivePropertySlim(SystemMode.Hdx2)
          .AddTo(Disposable);

      // The FS2 trigger panels are collapsed in Default mode and shown in every other mode.
      Fs2EventTriggerVisibility = sys.Select(
              val => val == SystemMode.Default
                  ? Visibility.Collapsed
                  : Visibility.Visible)
          .ToReadOnlyReactivePropertySlim()
          .AddTo(Disposable);
    }

    public IReadOnlyReactiveProperty<Visibility> TabVisibility { get; }

    public string Header { get; } = "Event";

    //----------------------------------------------------Memory
    // イベント名
    private IEnumerable<IReadOnlyReactiveProperty<string>> EventNameCollection { get; }

    public ComboBoxViewModel<int> Startup { get; }

    public ComboBoxViewModel<int> LoadNum { get; }

    public ComboBoxViewModel<EventLoadMode> LoadMode { get; }

    public ComboBoxViewModel<int> SaveNum { get; }

    public ReactiveCommand LoadEventCommand { get; } = new ReactiveCommand();

    public ReactiveCommand SaveEventCommand { get; } = new ReactiveCommand();

    public IReadOnlyReactiveProperty<Visibility> SaveEventVisibility { get; }

    public IReadOnlyList<InputFormatEventTriggerControlViewModel> InputFormatTriggers { get; }

    public IReadOnlyList<InputAncillaryEventTriggerControlViewModel> InputAncillaryTriggers { get; }

    public IReadOnlyList<InputAudioEventTriggerControlViewModel> InputAudioTriggers { get; }

    public IReadOnlyReactiveProperty<Visibility> Fs2EventTriggerVisibility { get; }
  }
}
