/*
 * Shows a placeholder message for the aspect page of the processor line it was navigated to.
 * Navigation sets Index, and Message is recomputed from it.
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
    public class AspectContentViewModel
    {
    }

    public class AspectViewModel : ViewModelBase, INavigationAware
    {
        private IReactiveProperty<ProcessorLines> Index { get; } = new ReactivePropertySlim<ProcessorLines>();

        public AspectViewModel()
        {
            // For each line, the message is that line's enum alias followed by " Aspect Content.";
            // it is also produced once for the default line at construction.
            Message = Index
                .Select(x => $"{x.GetEnumAlias()} Aspect Content.")
                .ToReadOnlyReactivePropertySlim()
                .AddTo(Disposable);
        }
        public IReadOnlyReactiveProperty<string> Message { get; }





        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // The id parameter must be a boxed ProcessorLines, or the unbox throws.
            Index.Value = (ProcessorLines)navigationContext.Parameters["id"];
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Only a request for the current line reuses this instance.
            return Index.Value == (ProcessorLines)navigationContext.Parameters["id"];
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }
    }
}
