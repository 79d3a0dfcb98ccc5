/*
 * Hosts one AribB39StatusContentViewModel for the processor line chosen by navigation, and
 * rebuilds it when the "index" parameter changes.
 */
using System.Linq;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.ViewBase.Models;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  public class AribB39StatusViewModel : ViewModelBase, INavigationAware
  {
    private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

    public AribB39StatusViewModel() : base()
    {
      // Each new index looks up that line in StatusModel.Individuals, and DisposePreviousValue
      // disposes the replaced content view model so its subscriptions end.
      Content = Index.Select(val => new AribB39StatusContentViewModel(StatusModel.Individuals[val].AncillaryStatus.InputB39))
                     .DisposePreviousValue()
                     .ToReadOnlyReactivePropertySlim()
                     .AddTo(Disposable);
    }

    public IReadOnlyReactiveProperty<AribB39StatusContentViewModel> Content { get; }

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
      // The "index" parameter must hold a boxed ProcessorLines value for this cast to succeed.
      Index.Value = (ProcessorLines)navigationContext.Parameters["index"];
    }

    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
      // Prism reuses this instance only for the same line, so a different index gets its own view.
      return Index.Value == (ProcessorLines)navigationContext.Parameters["index"];
    }

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
    }
  }
}
