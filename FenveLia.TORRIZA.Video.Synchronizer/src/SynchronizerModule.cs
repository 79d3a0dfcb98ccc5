/*
 * Prism module initializer that registers the classes UnityHelper.GetClasses returns for ".Views"
 * in the Unity container.
 */
using FenveLia.TORRIZA.Core;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Video.Synchronizer.Views;
using Prism.Modularity;
using Prism.Regions;
using Unity;

namespace FenveLia.TORRIZA.Video.Synchronizer
{
    public class SynchronizerModule : IModule
    {
        readonly IUnityContainer _container;
        readonly IRegionManager _regionManager;

        public SynchronizerModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
        {
            // Mapping each class to object under its type name lets navigation strings such as
            // "SynchronizerView" resolve the view.
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"), _ => new[] { typeof(object) }, WithName.TypeName);
        }
    }
}
