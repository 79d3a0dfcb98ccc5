/*
 * Registers this module's view classes with the Unity container when Prism initializes the module.
 */
using Prism.Modularity;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Helpers;
using Unity;

namespace FenveLia.TORRIZA.Audio.InputStatus
{
  // ReSharper disable once InconsistentNaming
  public class InputStatusModule : IModule
  {
    private readonly IUnityContainer _container;
    private IRegionManager _regionManager;

    public InputStatusModule(IRegionManager regionManager, IUnityContainer container)
    {
      _regionManager = regionManager;
      _container = container;
    }

    public void Initialize()
    {
      // Each class from GetClasses(".Views") is mapped to object and named after its type, so
      // RequestNavigate can resolve it by that name.
      _container.RegisterTypes(GetType().GetClasses(".Views"),
               t => new[] { typeof(object) },
               WithName.TypeName);
    }
  }
}
