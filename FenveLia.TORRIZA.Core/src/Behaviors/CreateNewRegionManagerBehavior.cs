/*
 * Gives the attached element its own region manager, created from the global one, so regions
 * inside it are kept apart from same-named regions elsewhere. The manager is also handed to the
 * element and its view model when they implement IRegionManagerAware. Detaching clears both.
 */
using System.Windows;
using System.Windows.Interactivity;
using CommonServiceLocator;
using Prism.Common;
using Prism.Regions;

namespace FenveLia.TORRIZA.Core.Behaviors
{
    public class CreateNewRegionManagerBehavior : Behavior<DependencyObject>
    {
        protected override void OnAttached()
        {
            var globalRm = ServiceLocator.Current.GetInstance<IRegionManager>();
            var newRm = globalRm.CreateRegionManager();
            RegionManager.SetRegionManager(AssociatedObject, newRm);

            MvvmHelpers.ViewAndViewModelAction<IRegionManagerAware>(AssociatedObject, aware => aware.RegionManager = newRm);
        }

        protected override void OnDetaching()
        {
            RegionManager.SetRegionManager(AssociatedObject, null);

            MvvmHelpers.ViewAndViewModelAction<IRegionManagerAware>(AssociatedObject, aware => aware.RegionManager = null);
        }
    }
}
