// Stand-in for Prism's RegionManager (Prism.Regions): written from its callers in this code and from what
// the views need (regions declared in XAML with the RegionName attached property).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Prism.Regions
{
    /// <summary>
    /// Holds regions by name and navigates them. A ContentControl with RegionName becomes a region of the
    /// nearest manager set with the RegionManager attached property on it or up the tree, else of
    /// <see cref="Global"/>; it is registered while it is loaded. A request for a region that is not
    /// registered waits until it is.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static readonly DependencyProperty RegionManagerProperty =
            DependencyProperty.RegisterAttached("RegionManager", typeof(IRegionManager), typeof(RegionManager));

        // The region made on a ContentControl, kept with it so that a view shown again keeps its regions' views.
        private static readonly DependencyProperty RegionProperty =
            DependencyProperty.RegisterAttached("Region", typeof(Region), typeof(RegionManager));

        /// <summary>
        /// The manager of the regions that have no other manager up the tree. The bootstrapper registers it in
        /// the container as IRegionManager.
        /// </summary>
        public static RegionManager Global { get; } = new RegionManager();

        /// <summary>
        /// Creates the view registered under a name, or gives null when there is none. Set by the bootstrapper.
        /// </summary>
        public static Func<string, object> ViewFactory { get; set; }

        /// <summary>
        /// Behavior types, by key, of which each new region gets an instance. Filled by the bootstrapper.
        /// </summary>
        public static IDictionary<string, Type> DefaultRegionBehaviors { get; } = new Dictionary<string, Type>();

        private readonly Dictionary<string, Region> _regions = new Dictionary<string, Region>();
        private readonly Dictionary<string, KeyValuePair<string, NavigationContext>> _pending =
            new Dictionary<string, KeyValuePair<string, NavigationContext>>();

        public static string GetRegionName(DependencyObject obj)
        {
            return (string)obj.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject obj, string value)
        {
            obj.SetValue(RegionNameProperty, value);
        }

        public static IRegionManager GetRegionManager(DependencyObject obj)
        {
            return (IRegionManager)obj.GetValue(RegionManagerProperty);
        }

        public static void SetRegionManager(DependencyObject obj, IRegionManager value)
        {
            obj.SetValue(RegionManagerProperty, value);
        }

        public void RequestNavigate(string regionName, string source)
        {
            RequestNavigate(regionName, source, null);
        }

        public void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters)
        {
            var context = new NavigationContext(navigationParameters);
            if (_regions.TryGetValue(regionName, out var region))
            {
                region.Navigate(source, context);
            }
            else
            {
                // Only the latest request for a region is kept: it is the view the region will show.
                _pending[regionName] = new KeyValuePair<string, NavigationContext>(source, context);
            }
        }

        public IRegionManager CreateRegionManager()
        {
            return new RegionManager();
        }

        private void Register(Region region)
        {
            var name = region.Name;
            if (name == null)
            {
                return;
            }
            // A region of the same name that was registered before (e.g. in a view no longer shown) is replaced.
            _regions[name] = region;
            region.RegionManager = this;
            if (_pending.TryGetValue(name, out var request))
            {
                _pending.Remove(name);
                region.Navigate(request.Key, request.Value);
            }
        }

        private void Unregister(Region region)
        {
            foreach (var pair in _regions)
            {
                if (pair.Value == region)
                {
                    _regions.Remove(pair.Key);
                    break;
                }
            }
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d.GetValue(RegionProperty) != null)
            {
                return;
            }
            if (!(d is ContentControl host))
            {
                throw new InvalidOperationException("RegionName can be set only on a ContentControl.");
            }
            var region = new Region(host);
            host.SetValue(RegionProperty, region);
            foreach (var behaviorType in DefaultRegionBehaviors.Values)
            {
                var behavior = (RegionBehavior)Activator.CreateInstance(behaviorType);
                behavior.Region = region;
                behavior.Attach();
            }
            // The manager is looked up when the control is loaded: only then is the tree above it complete.
            host.Loaded += (sender, args) => Register(host, region);
            host.Unloaded += (sender, args) => (region.RegionManager as RegionManager)?.Unregister(region);
            if (host.IsLoaded)
            {
                Register(host, region);
            }
        }

        private static void Register(DependencyObject host, Region region)
        {
            (region.RegionManager as RegionManager)?.Unregister(region);
            FindRegionManager(host).Register(region);
        }

        private static RegionManager FindRegionManager(DependencyObject element)
        {
            for (var node = element; node != null; node = GetParent(node))
            {
                if (GetRegionManager(node) is RegionManager manager)
                {
                    return manager;
                }
            }
            return Global;
        }

        private static DependencyObject GetParent(DependencyObject node)
        {
            return LogicalTreeHelper.GetParent(node)
                ?? (node is Visual || node is Visual3D ? VisualTreeHelper.GetParent(node) : null);
        }
    }
}
