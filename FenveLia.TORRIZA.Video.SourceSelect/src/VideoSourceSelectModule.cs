using FenveLia.TORRIZA.Core.Helpers;
using Prism.Modularity;
using Unity;

namespace FenveLia.TORRIZA.Video.SourceSelect
{
    /// <summary>
    /// Video input select module: registers SourceSelectView, opened by the Video tab's Input Select
    /// pop-up.
    /// </summary>
    public class VideoSourceSelectModule : IModule
    {
        private readonly IUnityContainer _container;

        public VideoSourceSelectModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            _container.RegisterTypes(
                 UnityHelper.GetClasses(GetType(), ".Views"),
                 _ => new[] { typeof(object) },
                 WithName.TypeName);
        }
    }
}
