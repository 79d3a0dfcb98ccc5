using Prism.Modularity;
using Prism.Regions;
using Unity;

using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Models.Status;

namespace FenveLia.TORRIZA.SFPC4ModuleStatus
{
    public class SFPC4ModuleStatusModule : IModule
    {
        private readonly IUnityContainer _container;
        private IRegionManager _regionManager;

        public SFPC4ModuleStatusModule(IRegionManager regionManager,
                           IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// Registers each class UnityHelper.GetClasses finds under ".Views" for this module, mapped
        /// to object and named by its type name, so a region can ask fenvelia view by name without
        /// registering it here.
        /// </summary>
        public void Initialize()
        {
            // Viewのオートワイアリング
            _container.RegisterTypes(UnityHelper.GetClasses(this.GetType(), ".Views"),
                c => new[] { typeof(object) },
                WithName.TypeName);
        }
    }
}
