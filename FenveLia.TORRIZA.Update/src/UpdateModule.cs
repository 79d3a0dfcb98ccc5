/*
 * Prism module whose Initialize registers, in the Unity container, each class
 * UnityHelper.GetClasses returns for this module's type and ".Views". Each class is mapped to
 * object and named by its type name, so it can be resolved as object under that name.
 */
using Prism.Modularity;
using Prism.Regions;
using Unity;

using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Update
{
    public class UpdateModule : IModule
    {
        readonly IUnityContainer _container;
        IRegionManager _regionManager;

        public UpdateModule(IUnityContainer container, IRegionManager regionManager)
        {
            this._container = container;
            this._regionManager = regionManager;
        }

        public void Initialize()
        {
            this._container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"),
                _ => new[] { typeof(object) },
                WithName.TypeName,
                null,
                null,
                false);
        }
    }
}
