/*
 * Prism module whose Initialize registers, with the Unity container, the classes
 * UnityHelper.GetClasses returns for this module's type and ".Views". Each class is mapped from
 * object and named by its type name.
 */
using FenveLia.TORRIZA.Audio.AudioSystem.Views;
using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using Prism.Modularity;
using Prism.Regions;
using System.Collections.Generic;

namespace FenveLia.TORRIZA.Audio.AudioSystem
{
	public class AudioSystemModule : IModule
	{
        private readonly IUnityContainer _container;
        private IRegionManager _regionManager;

        public AudioSystemModule(IRegionManager regionManager,
            IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        public void Initialize()
		{
            // WithName.TypeName names each registration after its class, and the lambda maps every
            // class from object alone.
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"),
                getFromTypes => new List<System.Type>() { typeof(object) },
                WithName.TypeName);
        }
	}
}
