/*
 * Prism module that, when initialized, registers the classes UnityHelper.GetClasses returns for
 * this module's type and ".Views" in the Unity container.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using Prism.Modularity;
using Prism.Regions;
using System;

namespace FenveLia.TORRIZA.Video.ColorProcessor
{
    public class ColorProcessorModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public ColorProcessorModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
        {
            // Each class is mapped from object under its own type name, so resolving object by
            // that name yields it. Null lifetime gives Unity's default transient behavior, and
            // false keeps existing mappings from being overwritten.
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
