/*
 * Turns three audio settings of an ARIB B39 input status model into display strings that follow
 * the model's property changes. Each subscription is added to Disposable, so disposing this view
 * model stops all three updates together.
 */
using Reactive.Bindings.Extensions;
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status.Individual;
using Reactive.Bindings;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  public class AribB39StatusContentViewModel : BindableAndDisposableBase
  {
    public AribB39StatusContentViewModel(InputAribB39Status model) : base()
    {
      // GetEnumAlias can yield null, and the ?? turns that into an empty string, so the bound text
      // never becomes null.
      AudioMode = model.ObserveProperty(m => m.AudioMode)
                       .Select(val => val.GetEnumAlias() ?? "")
                       .ToReadOnlyReactivePropertySlim()
                       .AddTo(Disposable);

      DownmixMode = model.ObserveProperty(m => m.AudioDownmix)
                       .Select(val => val.GetEnumAlias() ?? "")
                       .ToReadOnlyReactivePropertySlim()
                       .AddTo(Disposable);

      ExtendMode = model.ObserveProperty(m => m.AudioExtendedMode)
                        .Select(val => val.GetEnumAlias() ?? "")
                        .ToReadOnlyReactivePropertySlim()
                        .AddTo(Disposable);
    }

    public IReadOnlyReactiveProperty<string> AudioMode { get; }
    public IReadOnlyReactiveProperty<string> DownmixMode { get; }
    public IReadOnlyReactiveProperty<string> ExtendMode { get; }
  }
}
