// Stand-in for Prism's navigation parameters and INavigationAware (Prism.Regions): written from its callers
// in this code.
using System.Collections;
using System.Collections.Generic;

namespace Prism.Regions
{
    /// <summary>
    /// Ordered key/value pairs handed to the view that a navigation reaches.
    /// </summary>
    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// The value of the first entry with the key, or null when there is none.
        /// </summary>
        public object this[string key]
        {
            get
            {
                foreach (var entry in _entries)
                {
                    if (entry.Key == key)
                    {
                        return entry.Value;
                    }
                }
                return null;
            }
        }

        public void Add(string key, object value)
        {
            _entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NavigationContext
    {
        public NavigationContext(NavigationParameters parameters)
        {
            Parameters = parameters ?? new NavigationParameters();
        }

        public NavigationParameters Parameters { get; }
    }

    /// <summary>
    /// Implemented by a view or its view model to take part in navigation.
    /// </summary>
    public interface INavigationAware
    {
        /// <summary>
        /// Called after the view has become the active view of its region.
        /// </summary>
        void OnNavigatedTo(NavigationContext navigationContext);

        /// <summary>
        /// Whether this existing view serves the request, so that it is shown again instead of a new one.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        /// <summary>
        /// Called on the active view before another view replaces it.
        /// </summary>
        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
