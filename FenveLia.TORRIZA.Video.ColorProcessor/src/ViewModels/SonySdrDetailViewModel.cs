/*
 * Hosts the Sony SDR detail for one processor line. OnNavigatedTo stores the id from the
 * navigation parameters, and Content reacts by building a SonySdrDetailContentViewModel over that
 * line's DynamicRangeConverter settings, disposing the previous content whenever the id changes.
 */
using System;
using System.Linq;
using System.Reactive.Linq;

using Reactive.Bindings;
using Reactive.Bindings.Extensions;

using Prism.Regions;
using Prism.Mvvm;

using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Constants;
using FenveLia.TORRIZA.Core.Models.Setting.Individual;
using FenveLia.TORRIZA.Core.Models.Setting.Individual.Video.ColorProcessor;

using FenveLia.TORRIZA.Enums.Video;

namespace FenveLia.TORRIZA.Video.ColorProcessor.ViewModels
{
    public class SonySdrDetailViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines?> Index { get; } = new ReactivePropertySlim<ProcessorLines?>();

        public SonySdrDetailViewModel()
        {
            // A null id yields null content, which is the state until the first navigation because
            // Index starts null.
            this.Content = Index.Select(x =>
            {
                if (x != null)
                {
                    return new SonySdrDetailContentViewModel(base.SettingModel.Individuals[x.Value].Video.ColorProcessor.DynamicRangeConverter);
                }
                else
                {
                    return null;
                }
            }).DisposePreviousValue().ToReadOnlyReactivePropertySlim().AddTo(base.Disposable);
        }

        public IReadOnlyReactiveProperty<SonySdrDetailContentViewModel> Content { get; }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Compares a nullable value with a non-null one, so an instance that was never
            // navigated to is never reused; after that, reuse needs the same line.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext) { }
    }


}
