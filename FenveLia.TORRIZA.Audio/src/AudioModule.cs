/*
 * Prism module whose Initialize registers, in the Unity container, the classes that
 * UnityHelper.GetClasses returns for this module's ".Views" namespace, each under its type name.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Audio
{
    /// <summary>
    /// Audio tab module: registers AudioTopView, the shell's Audio tab.
    /// </summary>
    public class AudioModule : IModule
    {
        private readonly IUnityContainer _container;

        public AudioModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // Each class is mapped from object and named by its type name, so resolving object by
            // a name such as "AudioTopView" builds that view.
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"),
                _ => new[] { typeof(object) },
                WithName.TypeName);
        }
    }
}
