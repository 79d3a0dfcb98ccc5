/*
 * Prism module whose Initialize registers, in the Unity container, the classes
 * UnityHelper.GetClasses returns for this module and ".Views".
 */
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Prism.Regions;
using Unity;

namespace FenveLia.TORRIZA.Audio.OutputStatus
{
	public class OutputStatusModule : IModule
	{
		private readonly IUnityContainer _container;
		private IRegionManager _regionManager;
		public OutputStatusModule(IRegionManager regionManager,IUnityContainer container)
		{
			_regionManager = regionManager;
			_container = container;
		}

		public void Initialize()
		{
			// Each is keyed by its type name and registered as object, so navigation can resolve a
			// view by its class name.
			this._container.RegisterTypes(
				UnityHelper.GetClasses(this.GetType(), ".Views"),
				_ => new[] { typeof(object) },
				type => type.Name
			);
		}
	}
}
