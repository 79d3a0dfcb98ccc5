/*
 * Prism module whose Initialize registers with Unity the classes that UnityHelper.GetClasses finds
 * for this module type and ".Views".
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Video.ReferenceSource
{
    /// <summary>
    /// Registers ReferenceSourceView, opened by the Video tab's Reference Select pop-up.
    /// </summary>
    public class ReferenceSourceModule : IModule
    {
        private readonly IUnityContainer _container;

        public ReferenceSourceModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // Every class becomes a named registration of object keyed by its type name, so a
            // resolve by that name string can build it.
            _container.RegisterTypes(
                 UnityHelper.GetClasses(GetType(), ".Views"),
                 _ => new[] { typeof(object) },
                 WithName.TypeName);
        }
    }
}
