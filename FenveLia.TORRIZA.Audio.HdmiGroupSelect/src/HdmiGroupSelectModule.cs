/*
 * Prism module whose Initialize registers the classes UnityHelper.GetClasses returns for ".Views"
 * in the Unity container, each as object and named by its type name, so region navigation can
 * resolve a view by that name.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Audio.HdmiGroupSelect
{
    /// <summary>
    /// Registers HdmiGroupSelectView, opened by the Audio tab's HDMI Audio Output pop-up.
    /// </summary>
    public class HdmiGroupSelectModule : IModule
    {
        private readonly IUnityContainer _container;

        public HdmiGroupSelectModule(IUnityContainer container)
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
