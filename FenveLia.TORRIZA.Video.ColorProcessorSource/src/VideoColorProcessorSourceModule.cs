using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using Prism.Modularity;
using System;

namespace FenveLia.TORRIZA.Video.ColorProcessorSource
{
    /// <summary>
    /// Prism module that exposes the colour processor source view to the container.
    /// </summary>
    public class VideoColorProcessorSourceModule : IModule
    {
        private readonly IUnityContainer _container;

        public VideoColorProcessorSourceModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // Registers every class of the ".Views" namespace as object, named by its type name,
            // so a region can resolve a view from its type-name string.
            _container.RegisterTypes(
                        UnityHelper.GetClasses(GetType(), ".Views"),
                        _ => new Type[] { typeof(object) },
                        WithName.TypeName,
                        null,
                        null,
                        false);
        }
    }
}
