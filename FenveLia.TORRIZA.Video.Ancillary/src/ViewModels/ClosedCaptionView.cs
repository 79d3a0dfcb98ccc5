/*
 * Shows a placeholder message for the closed caption page of the line it was navigated to,
 * recomputing Message whenever navigation sets Index. ClosedCaptionContentViewModel declares no
 * members of its own.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Prism.Regions;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using FenveLia.TORRIZA.Core.Base;
using FenveLia.TORRIZA.Core.Helpers;
using FenveLia.TORRIZA.Core.Constants;

namespace FenveLia.TORRIZA.Video.Ancillary.ViewModels
{
    public class ClosedCaptionContentViewModel : BindableAndDisposableBase
    {
    }
    
    public class ClosedCaptionViewModel : ViewModelBase , INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();


        public ClosedCaptionViewModel()
        {
            // The text is the line's enum alias followed by " Closed Caption Content.", and it is
            // built once at construction for the default line.
            Message = Index
                .Select(x => $"{x.GetEnumAlias()} Closed Caption Content.")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
        
        public IReadOnlyReactiveProperty<string> Message { get; }
        
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The id parameter must be present and a ProcessorLines, or the unbox throws.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }
        
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // A request for another line creates a new instance rather than reusing this one.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }
        
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
