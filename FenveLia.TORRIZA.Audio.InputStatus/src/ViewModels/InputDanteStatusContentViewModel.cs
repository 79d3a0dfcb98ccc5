/*
 * Shows four consecutive Dante input status entries, with the navigation "id" choosing the group
 * of four. Each slot is its own reactive property that builds a fresh StatusContentViewModel
 * whenever the id changes.
 */
using System.Collections.Generic;
using FenveLia.TORRIZA.Core.Base;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Models.Status.Common;
using FenveLia.TORRIZA.Enums.Status;
using Reactive.Bindings;
using System.Linq;
using System.Reactive.Linq;
using Reactive.Bindings.Extensions;

namespace FenveLia.TORRIZA.Audio.InputStatus.ViewModels
{
  public class InputDanteStatusContentViewModel : ViewModelBase, INavigationAware
  {
    private IReactiveProperty<int> GroupIndex { get; } = new ReactivePropertySlim<int>();
    public List<IReadOnlyReactiveProperty<StatusContentViewModel>> Content { get; } = new List<IReadOnlyReactiveProperty<StatusContentViewModel>>();

    public InputDanteStatusContentViewModel() : base()
    {
      var statusModel = this.StatusModel.Common.AudioStatus.Input.Dante;
      // Slot x of group id reads Group[id * 4 + x], so id 2 shows entries 8, 9, 10 and 11.
      // DisposePreviousValue disposes the previous entry's view model.
      var outputs =
        Enumerable.Range(0, 4)
                  .Select(x => GroupIndex.Select(val => new StatusContentViewModel(statusModel.Group[val * 4 + x]))
                                         .DisposePreviousValue()
                                         .ToReadOnlyReactivePropertySlim()
                                         .AddTo(Disposable));
      Content.AddRange(outputs);
    }

    public void OnNavigatedTo(NavigationContext navigationContext)
    {
      // The "id" parameter must be a boxed int for this cast to succeed.
      GroupIndex.Value = (int)navigationContext.Parameters["id"];
    }

    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
      return GroupIndex.Value == (int)navigationContext.Parameters["id"];
    }

    public void OnNavigatedFrom(NavigationContext navigationContext)
    {
    }
  }
}
