using Prism.Modularity;
using Prism.Regions;
using Unity;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Audio.Gain
{
    /// <summary>
    /// ゲイン機能モジュールクラス
    /// </summary>
    public class GainModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public GainModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// Registers every class of this module's Views namespace by its type name, so a region
        /// can navigate to a gain view by name.
        /// </summary>
        public void Initialize()
        {
            _container.RegisterTypes(UnityHelper.GetClasses(this.GetType(), ".Views"), _ => new[] { typeof(object) }, WithName.TypeName);
        }
    }
}
