using FenveLia.TORRIZA.Core.Helpers;

using Unity;

using Prism.Modularity;

namespace FenveLia.TORRIZA.Gpi
{
    public class GpiModule : IModule
    {
        private readonly IUnityContainer _container;

        public GpiModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // Registers every class in the module's ".Views" namespace under its own type name, so
            // the GPI tab, its pop-ups and their region items resolve by name.
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"),
                _ => new[] { typeof(object) },
                WithName.TypeName);
        }
    }
}
