/*
 * Shows the overall MADI input status as text and holds the controller for the popup with the MADI
 * detail view.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.ViewBase.Models;
using Reactive.Bindings;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Helpers;
using Reactive.Bindings.Extensions;
using System.Linq;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  public class InputMadiStatusViewModel : ViewModelBase
  {
    public PopupWindowController PhaseStatus { get; } = new PopupWindowController(new NotificationContent
    {
      ModuleName = "InputStatusModule",
      Title = "MADI Input Status Detail",
      ViewName = "InputMadiStatusDetailView"
    });

    public InputMadiStatusViewModel() : base()
    {
      var statusModel = this.StatusModel.Common.AudioStatus.Input.Madi;
      // The status enum is turned into its alias, with null mapped to an empty string, and the
      // subscription ends when Disposable is disposed.
      Status = statusModel.ObserveProperty(x => x.Status)
                          .Select(val => val.GetEnumAlias() ?? "")
                          .ToReadOnlyReactivePropertySlim()
                          .AddTo(Disposable);

    }

    public IReadOnlyReactiveProperty<string> Status { get; }
  }
}
