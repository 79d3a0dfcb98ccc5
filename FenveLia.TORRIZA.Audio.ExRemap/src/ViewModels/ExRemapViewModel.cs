/*
 * Drives the external remap page's selector: a stateful button holds the selected id, and choosing
 * one navigates "ContentRegion" to the matching view. Both downmix ids share DownMixView and
 * differ only in the "id" parameter, while Monosum and TestMute open their own views.
 */
using System;

using Prism.Regions;
using Reactive.Bindings;
using Constants = FenveLia.TORRIZA.Audio.ExRemap.Constants;

using FenveLia.TORRIZA.Core.Behaviors;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.ExtRemap;
using FenveLia.TORRIZA.Core.Models.Setting.Common.Audio.SourceSelect;


namespace FenveLia.TORRIZA.Audio.ExRemap.ViewModels
{
  public class ExRemapViewModel : BindableAndDisposableBase, INavigationAware, IRegionManagerAware
  {
    private IReactiveProperty<Constants.ExRemapId> ExRemap { get; } = new ReactivePropertySlim<Constants.ExRemapId>( Constants.ExRemapId.Downmix1 );

    public ExRemapViewModel()
    {
      ExRemapButton = new StatefulButtonViewModel<Constants.ExRemapId>( ExRemap, Navigate );
    }


    /// <summary>
    /// This is assigned from outside and must be set before Navigate runs, since every handled
    /// branch calls it.
    /// </summary>
    public IRegionManager RegionManager { get; set; }

    private void Navigate( Constants.ExRemapId index )
    {
      // The id is stored first, so ExRemap, which is shared with the button, matches the region's
      // target.
      ExRemap.Value = index;

      switch ( index )
      {
        case Constants.ExRemapId.Downmix1:
          RegionManager.RequestNavigate( "ContentRegion", "DownMixView", new NavigationParameters{ { "id", Constants.ExRemapId.Downmix1 } } );
          break;
        case Constants.ExRemapId.Downmix2:
          RegionManager.RequestNavigate( "ContentRegion", "DownMixView", new NavigationParameters { { "id", Constants.ExRemapId.Downmix2 } } );          break;
        case Constants.ExRemapId.Monosum:
          RegionManager.RequestNavigate( "ContentRegion", "MonosumView" );          break;
        case Constants.ExRemapId.TestMute:
          RegionManager.RequestNavigate( "ContentRegion", "AudioMuteView" );
          break;
        default:
          // Any id outside the four handled cases throws instead of leaving the region unchanged.
          throw new ArgumentOutOfRangeException( nameof(index), index, null);
      }
    }

    public StatefulButtonViewModel<Constants.ExRemapId> ExRemapButton { get; }


    public void OnNavigatedTo( NavigationContext navigationContext )
    {
      // Every arrival at this page resets the selection to Downmix1 and reloads its content.
      this.Navigate( Constants.ExRemapId.Downmix1 );
    }

    public bool IsNavigationTarget( NavigationContext navigationContext )
    {
      return true;
    }

    public void OnNavigatedFrom( NavigationContext navigationContext )
    {}
  }
}
