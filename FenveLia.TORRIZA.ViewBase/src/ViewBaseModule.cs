/*
 * Registers the view classes found by UnityHelper.GetClasses with Unity during module
 * initialization.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using Prism.Modularity;
using Prism.Regions;

namespace FenveLia.TORRIZA.ViewBase
{
    public class ViewBaseModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;
        public ViewBaseModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
        {
            // Each class is mapped from object under its type name, which lets Prism region
            // navigation resolve view names.
            _container.RegisterTypes(UnityHelper.GetClasses(GetType(), ".Views"), _ => new[] { typeof(object) }, WithName.TypeName);

        }
    }
}
