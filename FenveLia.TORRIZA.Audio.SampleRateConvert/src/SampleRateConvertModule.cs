/*
 * Prism module whose Initialize registers the classes UnityHelper.GetClasses returns for ".Views"
 * in the Unity container, each as object and named by its type name, so navigation can resolve a
 * view by name.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Audio.SampleRateConvert
{
    /// <summary>
    /// Registers SampleRateConvertView, opened by the Audio tab's Sampling Rate Convert pop-up.
    /// </summary>
    public class SampleRateConvertModule : IModule
    {
        private readonly IUnityContainer _container;

        public SampleRateConvertModule(IUnityContainer container)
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
