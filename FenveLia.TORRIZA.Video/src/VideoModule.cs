/*
 * Registers with the container, as object, each class UnityHelper.GetClasses returns for this
 * module and ".Views". Each is named by its type name, so the bootstrapper's ViewFactory can
 * resolve a view from its name.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Video
{
    /// <summary>
    /// Video tab module: registers VideoTopView, the shell's Video tab.
    /// </summary>
    public class VideoModule : IModule
    {
        private readonly IUnityContainer _container;

        public VideoModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            _container.RegisterTypes(
                 UnityHelper.GetClasses(GetType(), ".Views"),
                 _ => new[] { typeof(object) },
                 WithName.TypeName);
        }
    }
}
