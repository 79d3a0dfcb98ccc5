using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Audio.OutputDelay
{
    /// <summary>
    /// Registers the output delay views, opened by the Audio tab's Output Delay pop-ups.
    /// </summary>
    public class OutputDelayModule : IModule
    {
        private readonly IUnityContainer _container;

        public OutputDelayModule(IUnityContainer container)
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
