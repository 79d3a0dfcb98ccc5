/*
 * Hosts the settings page for one downmix entry chosen by navigation. The "id" parameter sets
 * Index, and Content is rebuilt from it, so the page shows the entry that was last navigated to.
 */
using Prism.Regions;
using Reactive.Bindings;
using System.Reactive.Linq;
using FenveLia.TORRIZA.Core.Base;
using Reactive.Bindings.Extensions;


namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
  public class DownMixViewModel : ViewModelBase, INavigationAware
  {
    /// <summary>
    /// -1 means no entry is selected yet, so Content stays null until the first navigation.
    /// </summary>
    private IReactiveProperty<int> Index { get; } = new ReactivePropertySlim<int>( -1 );

    public DownMixViewModel()
    {
      var model = this.SettingModel.Common.Audio.ExtRemap.Downmixs;
      // Each new id builds a fresh content view model for that downmix entry. The previous one is
      // disposed.
      Content = Index.Select( i =>  i != -1 ? new DownMixContentViewModel(model[i], base.SettingModel.Common.Audio.Source) : null )
                     .DisposePreviousValue()
                     .ToReadOnlyReactivePropertySlim().AddTo( this.Disposable );
    }

    public IReadOnlyReactiveProperty<DownMixContentViewModel> Content { get; }


    public void OnNavigatedTo( NavigationContext navigationContext )
    {
      Index.Value = (int)navigationContext.Parameters["id"];
    }

    /// <summary>
    /// Prism reuses this instance only when the requested id matches the current one.
    /// </summary>
    public bool IsNavigationTarget( NavigationContext navigationContext )
    {
      return Index.Value == (int)navigationContext.Parameters["id"];
    }

    public void OnNavigatedFrom( NavigationContext navigationContext )
    {}
  }
}
