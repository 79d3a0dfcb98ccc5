/*
 * Registers view classes with the Unity container when Prism initializes the module. The classes
 * come from UnityHelper.GetClasses, given this module's type and the ".Views" suffix. The region
 * manager and container arrive through the constructor.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Video.OutputSelect.ViewModels;
using FenveLia.TORRIZA.Video.OutputSelect.Views;
using Unity;
using Prism.Modularity;
using Prism.Regions;

namespace FenveLia.TORRIZA.Video.OutputSelect
{
    public class VideoOutputSelectModule : IModule
    {
        private readonly IUnityContainer _container;
        private IRegionManager _regionManager;

        public VideoOutputSelectModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }
        /// <summary>
        /// Each found type is mapped from object under its own type name, so resolving object by a
        /// view's class name yields that view.
        /// </summary>
        public void Initialize()
        {
            // Register all assemblys types for Views
            _container.RegisterTypes(
                 UnityHelper.GetClasses(GetType(), ".Views"),
                 _ => new[] { typeof(object) },
                 WithName.TypeName);
        }
    }
}
