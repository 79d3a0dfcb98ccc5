using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;

using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public class InputAudioEventTriggerControlViewModel : ViewModelBase
  {
    /// <summary>
    /// Binds the audio format event trigger of the given processor line.
    /// </summary>
    public InputAudioEventTriggerControlViewModel(ProcessorLines line)
    {
      var model = SettingModel.EventTriggers[line];

      AudioFormat = new StatefulButtonViewModel<bool>(
          model.ObserveProperty(m => m.AudioFormat, true),
          val => { model.AudioFormat = val; });
    }

    public StatefulButtonViewModel<bool> AudioFormat { get; }
  }
}
