/*
 * Registers this module's view classes with the Unity container when Prism initializes the module.
 * The constructor only keeps the injected region manager and container, and Initialize does the
 * registration.
 */
using Prism.Modularity;
using Prism.Regions;
using Unity;
using System.Windows;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Audio.AudioOutput
{
    /// <summary>
    /// オーディオ出力選択モジュール
    /// </summary>
    public class AudioOutputModule : IModule
    {
        /// <summary>ユニティのコンテナ</summary>
        private readonly IUnityContainer _container;
        /// <summary>リージョンマネージャ</summary>
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="regionManager">リージョンマネージャ</param>
        /// <param name="container">ユニティのコンテナ</param>
        public AudioOutputModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {

            // Each class that UnityHelper.GetClasses returns for this module's type and ".Views"
            // is registered from object under its type name, so region navigation can resolve a
            // view by a name such as "AnalogOutputView".
            _container.RegisterTypes(
                UnityHelper.GetClasses(GetType(), ".Views"),
                _ => new[] { typeof(object) },
                WithName.TypeName);
        }
    }
}
