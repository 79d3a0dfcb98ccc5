/*
 * Prism module whose Initialize registers with Unity the classes that UnityHelper.GetClasses
 * returns for this module type and ".Views".
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Video.BypassSelect
{
    /// <summary>
    /// Registers BypassSelectView, opened by the Video tab's Bypass Select pop-up.
    /// </summary>
    public class VideoBypassSelectModule : IModule
    {
        private readonly IUnityContainer _container;

        public VideoBypassSelectModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // Each class is mapped to object under its own type name, so resolving object by that
            // name string builds the class.
            _container.RegisterTypes(
                 UnityHelper.GetClasses(GetType(), ".Views"),
                 _ => new[] { typeof(object) },
                 WithName.TypeName);
        }
    }
}
