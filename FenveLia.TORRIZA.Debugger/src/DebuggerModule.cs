/*
 * Prism module whose Initialize registers classes with the Unity container:
 * UnityHelper.GetClasses, given this module's type and ".Views", supplies them, and each is
 * registered under its own type name.
 */
using Prism.Modularity;
using Prism.Regions;
using Unity;
using FenveLia.TORRIZA.Debugger.Views;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Debugger
{
    public class DebuggerModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public DebuggerModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// モジュールの初期化
        /// </summary>
        public void Initialize()
        {
            // Each class is mapped to object and named by its type name, so resolving object under
            // that name string yields that class.
            _container.RegisterTypes(
                UnityHelper.GetClasses(this.GetType(), ".Views"),
                _ => new[] { typeof(object) },
                WithName.TypeName);

        }

    }
}
