/*
 * Prism module whose Initialize call registers the view classes that UnityHelper.GetClasses
 * returns for this module's type and ".Views" into the Unity container. The injected region
 * manager and container are stored at construction for that later call.
 */
using Unity;
using Prism.Modularity;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Video.SystemPhase
{
    /// <summary>
    /// 系統相位模塊
    /// </summary>
    public class SystemPhaseModule : IModule
    {
        #region 私有数据成员

        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        #endregion 私有数据成员

        #region 构造函数

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemPhaseModule"/> class.
        /// </summary>
        /// <param name="regionManager">界面区域管理器.</param>
        /// <param name="container">依赖注入容器.</param>
        public SystemPhaseModule(IRegionManager regionManager, IUnityContainer container)
        {
            this._regionManager = regionManager;
            this._container = container;
        }

        #endregion 构造函数
        #region Public 方法

        /// <summary>
        /// 模块初始化.
        /// </summary>
        public void Initialize()
        {
            // Each class is registered as a mapping from object under its own type name, so
            // resolving object with the name "TimingSettingView" creates that view.
            this._container.RegisterTypes(UnityHelper.GetClasses(this.GetType(), ".Views"), type => new[] { typeof(object) }, WithName.TypeName);
        }

        #endregion Public 方法
    }
}
