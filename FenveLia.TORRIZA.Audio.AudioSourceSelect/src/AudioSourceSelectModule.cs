/*
 * Registers the view classes that UnityHelper.GetClasses returns for this module's type and the
 * ".Views" argument, so the container can resolve them once the module initializes.
 */
using Unity;
using Prism.Modularity;
using Prism.Regions;
using System;
using System.Collections.Generic;

using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Audio.AudioSourceSelect
{
    public class AudioSourceSelectModule : IModule
    {
        readonly IUnityContainer _container;
        IRegionManager _regionManager;

        public AudioSourceSelectModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
        {
            // Each class is registered as a mapping from object, named by its short type name.
            _container.RegisterTypes(
                UnityHelper.GetClasses(this.GetType(), ".Views"),
                _ => new List<Type> { typeof(object) },
                type => type.Name);
        }
    }
}
