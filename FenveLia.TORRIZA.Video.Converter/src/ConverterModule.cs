/*
 * A Prism module that, when initialized, registers view classes into the Unity container. It takes
 * the classes that UnityHelper.GetClasses returns for this module's type and the ".Views" suffix,
 * and registers each one against Object under its type name.
 */
using System;

using Prism.Modularity;
using Prism.Regions;

using Unity;

using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Video.Converter
{
    public class ConverterModule : IModule
    {
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public ConverterModule(IRegionManager regionManager, IUnityContainer container)
        {
            _regionManager = regionManager;
            _container = container;
        }

        /// <summary>
        /// Prism calls this when it loads the module. Registering each view as Object, keyed by its
        /// type name, lets a region navigation request resolve the view by that name.
        /// </summary>
        public void Initialize()
        {
            // Viewsの登録
            _container.RegisterTypes(UnityHelper.GetClasses(this.GetType(), ".Views"), _ => new[] { typeof(Object) }, Unity.WithName.TypeName, null, null);
        }
    }
}
