/*
 * A region behavior that sets the region's manager on a view and its view model when the view
 * becomes active in the region, and clears it when the view leaves the active views. Either side
 * is updated only if it implements IRegionManagerAware. Key gives this behavior a fixed name.
 */
using System;
using System.Collections.Specialized;
using Prism.Common;
using Prism.Regions;

namespace FenveLia.TORRIZA.Core.Behaviors
{
    public class RegionManagerAwareBehavior : RegionBehavior
    {
        public static string Key { get; } = "RegionManagerAwareBehavior";

        protected override void OnAttach()
        {
            //Regionとそれに関連付けられたViewのContainer間での
            //ContextのBindingを行う。
            Region.ActiveViews.CollectionChanged += ActiveViewsOnCollectionChanged;
        }

        private void ActiveViewsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only the first item of NewItems or OldItems is handled, so a change that adds or
            // removes several views at once updates just the first one. Replace, Move and Reset
            // are ignored, and any other action throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddAction(e);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveAction(e);
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void RemoveAction(NotifyCollectionChangedEventArgs e)
        {
            MvvmHelpers.ViewAndViewModelAction<IRegionManagerAware>(e.OldItems[0],
                aware => aware.RegionManager = null);
        }

        private void AddAction(NotifyCollectionChangedEventArgs e)
        {
            MvvmHelpers.ViewAndViewModelAction<IRegionManagerAware>(e.NewItems[0],
                aware => aware.RegionManager = Region.RegionManager);
        }
    }
}
