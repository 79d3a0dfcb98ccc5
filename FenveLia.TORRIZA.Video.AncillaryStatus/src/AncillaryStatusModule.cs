using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Prism.Regions;
using Unity;

namespace FenveLia.TORRIZA.Video.AncillaryStatus
{
    /// <summary>
    /// Prism module for the ancillary status screen (the pop-up names it
    /// "AncillaryStatusModule"); its constructor takes the region manager and container from Unity.
    /// </summary>
    public class AncillaryStatusModule : IModule
    {
        readonly IUnityContainer _container;
        readonly IRegionManager _regionManager;

        public AncillaryStatusModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
        {
            // Registers every class in this assembly's Views namespace under its type name as
            // object, so region navigation can resolve views by name.
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"), _ => new[] { typeof(object) }, WithName.TypeName);
        }
    }
}
