/*
 * Binds four format event trigger flags of one processor line to buttons. Each
 * StatefulButtonViewModel<bool> observes one property of the line's event trigger setting and
 * writes a new value straight back to that same property.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public class InputFormatEventTriggerControlViewModel : ViewModelBase
  {
    /// <summary>
    /// Binds the input format event triggers (525/625, 720, 1080, 2160) of the given processor line.
    /// </summary>
    public InputFormatEventTriggerControlViewModel(ProcessorLines line)
    {
      // Indexed once by line, and all four buttons share this model, so they read and write that
      // one line's triggers.
      var model = SettingModel.EventTriggers[line];

      // Passing true to ObserveProperty pushes the current value on subscribe, so the button shows
      // the stored setting before any change happens.
      FormatSD = new StatefulButtonViewModel<bool>(
          model.ObserveProperty(m => m.FormatSD, true),
          val => { model.FormatSD = val; });

      Format720 = new StatefulButtonViewModel<bool>(
          model.ObserveProperty(m => m.Format720, true),
          val => { model.Format720 = val; });

      Format1080 = new StatefulButtonViewModel<bool>(
          model.ObserveProperty(m => m.Format1080, true),
          val => { model.Format1080 = val; });

      Format2160 = new StatefulButtonViewModel<bool>(
          model.ObserveProperty(m => m.Format2160, true),
          val => { model.Format2160 = val; });
    }

    public StatefulButtonViewModel<bool> FormatSD { get; }

    public StatefulButtonViewModel<bool> Format720 { get; }

    public StatefulButtonViewModel<bool> Format1080 { get; }

    public StatefulButtonViewModel<bool> Format2160 { get; }
  }
}
