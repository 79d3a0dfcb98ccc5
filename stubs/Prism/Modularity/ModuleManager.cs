// Stand-in for Prism's module manager (Prism.Modularity): written from its callers in this code.
using System;
using System.Linq;

namespace Prism.Modularity
{
    public interface IModuleManager
    {
        /// <summary>
        /// Creates and initializes the module of that name, once.
        /// </summary>
        void LoadModule(string moduleName);
    }

    public class ModuleManager : IModuleManager
    {
        private readonly IModuleCatalog _catalog;
        private readonly Func<Type, object> _resolve;

        /// <param name="resolve">Creates a module from its type, e.g. through the container, which hands the
        /// module its constructor arguments.</param>
        public ModuleManager(IModuleCatalog catalog, Func<Type, object> resolve)
        {
            _catalog = catalog;
            _resolve = resolve;
        }

        /// <summary>
        /// Loads every module added as WhenAvailable.
        /// </summary>
        public void Run()
        {
            // A module's constructor may add modules to the catalog, so the list is copied first.
            foreach (var module in _catalog.Modules.Where(m => m.InitializationMode == InitializationMode.WhenAvailable).ToList())
            {
                LoadModule(module.ModuleName);
            }
        }

        public void LoadModule(string moduleName)
        {
            var module = _catalog.Modules.FirstOrDefault(m => m.ModuleName == moduleName);
            if (module == null)
            {
                throw new InvalidOperationException("The module catalog has no module named " + moduleName + ".");
            }
            if (module.State != ModuleState.NotStarted)
            {
                return;
            }
            module.State = ModuleState.Initializing;
            foreach (var dependency in module.DependsOn)
            {
                LoadModule(dependency);
            }
            ((IModule)_resolve(module.ModuleType)).Initialize();
            module.State = ModuleState.Initialized;
        }
    }
}
