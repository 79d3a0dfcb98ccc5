/*
 * Registers view classes with the Unity container when Prism initializes this module. The classes
 * come from UnityHelper.GetClasses for this module's type and ".Views", and the region manager is
 * only stored.
 */
using FenveLia.TORRIZA.Audio.Remap.Views;
using FenveLia.TORRIZA.Core.Helpers;
using Unity;
using System;
using Prism.Modularity;
using Prism.Regions;

namespace FenveLia.TORRIZA.Audio.Remap
{
    public class RemapModule : IModule
    {
        public RemapModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// モジュールの初期化を行う
        /// </summary>
        /// <remarks>モジュールの初期化が始まると最初に実行される処理です</remarks>
        public void Initialize()
        {
            // Each class is registered as a mapping from object and named after its own type name,
            // so it can be resolved as an object by that name.
            _container.RegisterTypes(UnityHelper.GetClasses(GetType(), ".Views"), (e) => new Type[] { typeof(object) }, (e) => e.Name);
        }

        readonly IUnityContainer _container;
        IRegionManager _regionManager;
    }

}
