// Stand-in for Prism's region (Prism.Regions): a ContentControl that shows one view at a time, the views
// created by name and reused when they say they are the navigation target.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prism.Common;

namespace Prism.Regions
{
    internal class Region : IRegion
    {
        private readonly ContentControl _host;
        private readonly List<object> _views = new List<object>();
        private readonly ObservableCollection<object> _activeViews = new ObservableCollection<object>();

        public Region(ContentControl host)
        {
            _host = host;
        }

        public string Name => Prism.Regions.RegionManager.GetRegionName(_host);

        public INotifyCollectionChanged ActiveViews => _activeViews;

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Shows the view named <paramref name="source"/>: an earlier one of that name that is the navigation
        /// target, else a new one. The view it replaces hears OnNavigatedFrom; the view hears OnNavigatedTo
        /// once it is active (and so has its region manager).
        /// </summary>
        public void Navigate(string source, NavigationContext context)
        {
            var view = _views.FirstOrDefault(v => v.GetType().Name == source && IsNavigationTarget(v, context));
            if (view == null)
            {
                view = Prism.Regions.RegionManager.ViewFactory?.Invoke(source)
                    ?? throw new InvalidOperationException("No view is registered under the name " + source + ".");
                _views.Add(view);
            }
            var previous = _activeViews.FirstOrDefault();
            if (previous != view)
            {
                if (previous != null)
                {
                    MvvmHelpers.ViewAndViewModelAction<INavigationAware>(previous, aware => aware.OnNavigatedFrom(context));
                    _activeViews.Remove(previous);
                }
                _host.Content = view;
                _activeViews.Add(view);
            }
            MvvmHelpers.ViewAndViewModelAction<INavigationAware>(view, aware => aware.OnNavigatedTo(context));
        }

        /// <summary>
        /// Asks the view, else its view model; a view that takes no part in navigation is always reused.
        /// </summary>
        private static bool IsNavigationTarget(object view, NavigationContext context)
        {
            if (view is INavigationAware aware)
            {
                return aware.IsNavigationTarget(context);
            }
            if (view is FrameworkElement element && element.DataContext is INavigationAware viewModel)
            {
                return viewModel.IsNavigationTarget(context);
            }
            return true;
        }
    }
}
