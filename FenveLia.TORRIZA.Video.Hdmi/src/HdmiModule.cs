/*
 * Registers view classes with Unity when Prism initializes this module. Initialize passes this
 * module's type and ".Views" to UnityHelper.GetClasses, then registers every returned class in the
 * container as object, named by its type name. Navigation calls such as the RequestNavigate calls
 * in HdmiContentBaseViewModel can then resolve a view from its name string.
 */
using Unity;
using Prism.Modularity;
using Prism.Regions;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Video.Hdmi
{
    /// <summary>
    /// Hdmiモジュールクラス
    /// </summary>
    public class HdmiModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// インスタンスの初期化
        /// </summary>
        /// <param name="regionManager">リージョンマネージャー</param>
        /// <param name="container">コンテナ</param>
        public HdmiModule(
            IRegionManager regionManager,
            IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <inheritdoc />
        public void Initialize()
        {
            var classes = UnityHelper.GetClasses(
                GetType(),
                ".Views");
            // Mapping each class to typeof(object) under WithName.TypeName registers it by its own
            // class name, not by an interface.
            _container.RegisterTypes(
                // ReSharper disable once ConvertClosureToMethodGroup
                classes,
                _ => new [] { typeof(object), },
                WithName.TypeName);
        }
    }
}
