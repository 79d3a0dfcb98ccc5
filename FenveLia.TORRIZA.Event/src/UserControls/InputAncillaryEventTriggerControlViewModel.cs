/*
 * Binds one processor line's ancillary event trigger settings to two toggle buttons and decides
 * whether the ARIB B39 button is shown. Both buttons read and write the line's horizontal mux VPID
 * linkage flags in the shared setting model. Visibility is recomputed from the 4K option and
 * system mode in the shared unit status. Subscriptions go into Disposable so they end with the
 * view model.
 */
using System;
using System.Reactive.Linq;
using System.Windows;

using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Common;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public class InputAncillaryEventTriggerControlViewModel : ViewModelBase
  {
    public InputAncillaryEventTriggerControlViewModel(ProcessorLines line)
    {
      var parentModel = SettingModel.Individuals[line].Ancillary.HorizontalMux;

      // The button gets the flag as an observable that first emits its current value, plus a
      // callback that writes a new value back to the setting.
      Smpte352 = new StatefulButtonViewModel<bool>(
          parentModel.ObserveProperty(m => m.VpidLinkageForSmpte, true),
          val => { parentModel.VpidLinkageForSmpte = val; });

      AribB39 = new StatefulButtonViewModel<bool>(
          parentModel.ObserveProperty(m => m.VpidLinkageForArib, true),
          val => { parentModel.VpidLinkageForArib = val; });

      // The line never changes; wrapping it lets it join CombineLatest, so only 4K option or mode
      // changes recompute visibility.
      var lineProperty = new ReactivePropertySlim<ProcessorLines>(line);
      var has4KOption = StatusModel.Common.UnitStatus
          .ObserveProperty(m => m.Has4KOption, true)
          .ToReadOnlyReactivePropertySlim()
          .AddTo(Disposable);
      var systemMode = StatusModel.Common.UnitStatus
          .ObserveProperty(m => m.SystemMode, true)
          .ToReadOnlyReactivePropertySlim()
          .AddTo(Disposable);
      // ARIB B39 shows only with the 4K option, in HD mode, or in UHD mode on FS1; Audio
      // mode hides it.
      ShowAribB39 = lineProperty.CombineLatest(
          has4KOption,
          systemMode,
          (l, h, s) =>
          {
            if (!h)
              return Visibility.Collapsed;

            switch (s)
            {
              case SystemMode.Hdx2:
                return Visibility.Visible;
              case SystemMode.Audio:
                return Visibility.Collapsed;
              case SystemMode.Default:
                // Example: in Default mode with the 4K option, the button shows for FS1 and
                // collapses for FS2.
                if (l != ProcessorLines.FS1)
                  return Visibility.Collapsed;

                return Visibility.Visible;

              default:
                // Any other mode value throws here, inside the CombineLatest selector.
                throw new ArgumentOutOfRangeException(nameof(s), s, null);
            }
          }).ToReadOnlyReactivePropertySlim().AddTo(Disposable);
    }

    public StatefulButtonViewModel<bool> Smpte352 { get; }

    public StatefulButtonViewModel<bool> AribB39 { get; }

    public IReadOnlyReactiveProperty<Visibility> ShowAribB39 { get; }
  }
}
