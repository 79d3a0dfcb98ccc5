/*
 * Prism module whose Initialize hands Unity the classes that UnityHelper.GetClasses yields for
 * this module type and ".Views".
 */
using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Video.LtcOutput
{
    /// <summary>
    /// Registers LtcOutputSourceView, opened by the Video tab's LTC OUT pop-up.
    /// </summary>
    public class LtcOutputModule : IModule
    {
        private readonly IUnityContainer _container;

        public LtcOutputModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // Each class is keyed as object under its type name, so a resolve of object by that
            // string returns a new instance.
            _container.RegisterTypes(
                 UnityHelper.GetClasses(GetType(), ".Views"),
                 _ => new[] { typeof(object) },
                 WithName.TypeName);
        }
    }
}
