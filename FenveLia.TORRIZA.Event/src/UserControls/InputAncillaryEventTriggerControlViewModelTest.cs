/*
 * Parameterless subclass that fixes the line to FS1, so the view model can be created without
 * arguments.
 */
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Event.UserControls
{
  public class InputAncillaryEventTriggerControlViewModelTest : InputAncillaryEventTriggerControlViewModel
  {
    public InputAncillaryEventTriggerControlViewModelTest()
        : base(ProcessorLines.FS1)
    {
    }
  }
}
