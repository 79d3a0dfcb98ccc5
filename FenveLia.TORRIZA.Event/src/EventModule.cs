/*
 * Prism module that, when initialized, registers view classes with the Unity container so they can
 * be resolved by type name.
 */
using FenveLia.TORRIZA.Core.Helpers;

using Unity;

using Prism.Modularity;
using Prism.Regions;

namespace FenveLia.TORRIZA.Event
{
  public class EventModule : IModule
  {
    private readonly IUnityContainer _container;
    private readonly IRegionManager _regionManager;

    public EventModule(IRegionManager regionManager, IUnityContainer container)
    {
      _regionManager = regionManager;
      _container = container;
    }

    public void Initialize()
    {
      // Each class returned for this module's type and the ".Views" suffix is mapped from object
      // under its type name. No lifetime manager or injection members are given, and existing
      // mappings are not overwritten.
      _container.RegisterTypes(
        UnityHelper.GetClasses(GetType(), ".Views"),
        _ => new[] { typeof(object) },
        WithName.TypeName,
        null,
        null,
        false);
    }
  }
}
