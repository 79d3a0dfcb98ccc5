/*
 * Prism module that, when initialized, registers each class that UnityHelper.GetClasses returns
 * for this module's type and ".Views" in the Unity container, mapped to object and named by its
 * type name.
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using Prism.Modularity;
using Prism.Regions;
using System.Windows;

namespace FenveLia.TORRIZA.Audio.AudioInput
{
    public class AudioInputModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public AudioInputModule(
            IRegionManager regionManager,
            IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
        {
            // Mapping each view to object under its type name lets region navigation resolve it by
            // that name string; no lifetime manager or injection members are supplied, and false
            // is passed for overwriting existing mappings.
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"),
                _ => new[] { typeof(object) },
                WithName.TypeName,
                null,
                null,
                false);
        }
    }
}
