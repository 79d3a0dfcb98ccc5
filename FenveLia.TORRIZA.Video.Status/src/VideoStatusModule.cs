/*
 * Prism module whose initialization registers the classes the helper returns for this module's
 * Views namespace with the Unity container.
 */
using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using Prism.Modularity;
using Prism.Regions;

namespace FenveLia.TORRIZA.Video.Status
{
	public class VideoStatusModule : IModule
	{
		private readonly IUnityContainer _container;
		private IRegionManager _regionManager;

		public VideoStatusModule(IRegionManager regionManager, IUnityContainer container)
		{
			_regionManager = regionManager;
			_container = container;
		}

		public void Initialize()
		{
			// Each class is registered mapped from object under its own type name, so the
			// container can resolve it from that name string.
			_container.RegisterTypes(
				UnityHelper.GetClasses(this.GetType(), ".Views"),
				_ => new[] { typeof(object) },
				WithName.TypeName);
		}
	}
}
