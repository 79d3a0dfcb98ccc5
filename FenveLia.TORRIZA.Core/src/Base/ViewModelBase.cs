using FenveLia.TORRIZA.Core.Models;
using FenveLia.TORRIZA.Core.Models.Setting;
using FenveLia.TORRIZA.Core.Models.Status;

namespace FenveLia.TORRIZA.Core.Base
{
    /// <summary>
    /// Base for view models: the core model and its setting and status trees, and the Disposable
    /// (from BindableAndDisposableBase) that holds the view model's subscriptions.
    /// </summary>
    public abstract class ViewModelBase : BindableAndDisposableBase
    {
        /// <summary>
        /// The first touch builds FACoreModel, so StartUpArguments must be created before any view
        /// model.
        /// </summary>
        protected FACoreModel CoreModel => FACoreModel.Instance;

        protected SettingParameterModel SettingModel => CoreModel.Parameter.Setting;

        protected StatusParameterModel StatusModel => CoreModel.Parameter.Status;
    }
}
