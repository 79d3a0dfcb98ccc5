/*
 * Shows one SD ancillary line's number as a fixed header and its mask as a stateful button that
 * follows the model's Mask and writes changes back to it.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Ancillary;
using FenveLia.TORRIZA.Enums.Ancillary;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class SdLineMaskItemContentViewModel : BindableAndDisposableBase
    {
        public SdLineMaskItemContentViewModel(SdAncillaryItemModel model)
        {
            // LineNum is right-aligned to two characters, so 7 gives "Line  7"; the header does
            // not follow later LineNum changes.
            Header = new ReactivePropertySlim<string>($"Line {model.LineNum,2}");
            Mask   = new StatefulButtonViewModel<SdLineMask>(
                model.ObserveProperty(m => m.Mask), value => model.Mask = value);
        }

        public IReactiveProperty<string>                 Header { get; }
        public StatefulButtonViewModel<SdLineMask> Mask   { get; }
    }
}
