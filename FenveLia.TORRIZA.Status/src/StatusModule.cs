/*
 * Prism module for the status feature. Its constructor adds SFPC4ModuleStatusModule to the module
 * catalog with on-demand loading. When Prism calls Initialize, it registers the status view
 * classes in the Unity container.
 */
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.SFPC4ModuleStatus;
using Unity;

using Prism.Modularity;
using Prism.Regions;

namespace FenveLia.TORRIZA.Status
{
    /// <summary>
    /// ステータス機能モジュールクラス
    /// </summary>
    public class StatusModule : IModule
    {
        /// <summary>
        /// Kept so Initialize can register the view classes after construction.
        /// </summary>
        private readonly IUnityContainer _container;

        private readonly IRegionManager _regionManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regionManager">リージョンマネージャ</param>
        /// <param name="container">DIコンテナ</param>
        public StatusModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container     = container;

            ((ModuleCatalog)container.Resolve<IModuleCatalog>()).AddModule(typeof(SFPC4ModuleStatusModule), InitializationMode.OnDemand);
        }

        #region IModule メンバ

        /// <summary>
        /// ステータスモジュール初期化
        /// </summary>
        public void Initialize()
        {
            // Unity registers each class found for the ".Views" suffix as a mapping from object,
            // named by its class name. Prism navigation can then resolve a view by name, for
            // example "StatusTopView".
            _container.RegisterTypes(UnityHelper.GetClasses( this.GetType(), ".Views"), _ => new[] { typeof(object) }, WithName.TypeName);
        }
        #endregion
    }
}
