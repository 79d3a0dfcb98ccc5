/*
 * Holds the controller for a popup that shows this module's Dante input detail view.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.ViewBase.Models;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  // ReSharper disable once InconsistentNaming
  public class InputDanteStatusViewModel : ViewModelBase
  {
    /// <summary>
    /// ViewName is the type name under which InputStatusModule registers the detail view.
    /// </summary>
    public PopupWindowController DetailStatus { get; } = new PopupWindowController(new NotificationContent
    {
      ModuleName = "InputStatusModule",
      Title = "Dante Input Status Detail",
      ViewName = "InputDanteStatusDetailView"
    });

    public InputDanteStatusViewModel() : base()
    {

    }

    public IReadOnlyReactiveProperty<string> Status { get; }
  }
}
