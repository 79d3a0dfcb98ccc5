// Stand-in for Prism's region manager, region and region behavior contracts (Prism.Regions): written from
// their callers in this code. The WPF implementation is in stubs/Prism.Wpf.
using System.Collections.Specialized;

namespace Prism.Regions
{
    public interface IRegionManager
    {
        /// <summary>
        /// Shows the view named <paramref name="source"/> in the region named <paramref name="regionName"/>,
        /// now or as soon as the region appears.
        /// </summary>
        void RequestNavigate(string regionName, string source);

        void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters);

        /// <summary>
        /// A new manager with its own regions, for a part of the screen whose region names may repeat
        /// names used elsewhere.
        /// </summary>
        IRegionManager CreateRegionManager();
    }

    public interface IRegion
    {
        /// <summary>
        /// The views the region shows now: one view is added when it is activated and removed when
        /// another replaces it.
        /// </summary>
        INotifyCollectionChanged ActiveViews { get; }

        /// <summary>
        /// The manager the region is registered with.
        /// </summary>
        IRegionManager RegionManager { get; }
    }

    /// <summary>
    /// Extends a region; one instance of each default behavior is attached to every region created.
    /// </summary>
    public abstract class RegionBehavior
    {
        public IRegion Region { get; set; }

        public void Attach()
        {
            OnAttach();
        }

        protected abstract void OnAttach();
    }
}
