// Stand-in for Prism's module catalog and module contracts (Prism.Modularity): written from their callers in
// this code.
using System;
using System.Collections.Generic;

namespace Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }

    public enum ModuleState
    {
        NotStarted,
        Initializing,
        Initialized
    }

    public enum InitializationMode
    {
        /// <summary>
        /// Loaded when the module manager starts.
        /// </summary>
        WhenAvailable,

        /// <summary>
        /// Loaded when asked for by name.
        /// </summary>
        OnDemand
    }

    public class ModuleInfo
    {
        public ModuleInfo(Type moduleType, InitializationMode initializationMode, string[] dependsOn)
        {
            ModuleType = moduleType;
            ModuleName = moduleType.Name;
            InitializationMode = initializationMode;
            DependsOn = dependsOn;
        }

        public string ModuleName { get; }

        public Type ModuleType { get; }

        public InitializationMode InitializationMode { get; }

        /// <summary>
        /// Names of the modules loaded before this one.
        /// </summary>
        public string[] DependsOn { get; }

        public ModuleState State { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> _modules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules => _modules;

        /// <summary>
        /// Adds a module, named by its type name.
        /// </summary>
        public void AddModule(Type moduleType, InitializationMode mode, params string[] dependsOn)
        {
            _modules.Add(new ModuleInfo(moduleType, mode, dependsOn));
        }
    }
}
