// Stand-in for System.Windows.Interactivity's Interaction class and attached collections: written from
// what this code's behaviors and views need.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Something attached to one element: a behavior, a trigger or a trigger's action.
    /// </summary>
    public interface IAttachedObject
    {
        void Attach(DependencyObject associatedObject);

        void Detach();
    }

    /// <summary>
    /// Items are attached to the owner element as they are added (XAML adds them after the collection is
    /// attached). As a Freezable collection held by the element, it lets bindings on the items reach the
    /// element's DataContext.
    /// </summary>
    public class AttachableCollection<T> : FreezableCollection<T> where T : DependencyObject, IAttachedObject
    {
        private DependencyObject _owner;

        internal AttachableCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        internal void Attach(DependencyObject owner)
        {
            _owner = owner;
            foreach (var item in this)
            {
                item.Attach(owner);
            }
        }

        internal void Detach()
        {
            foreach (var item in this)
            {
                item.Detach();
            }
            _owner = null;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_owner == null)
            {
                return;
            }
            if (e.OldItems != null)
            {
                foreach (T item in e.OldItems)
                {
                    item.Detach();
                }
            }
            if (e.NewItems != null)
            {
                foreach (T item in e.NewItems)
                {
                    item.Attach(_owner);
                }
            }
        }
    }

    public sealed class BehaviorCollection : AttachableCollection<Behavior>
    {
    }

    public sealed class TriggerCollection : AttachableCollection<TriggerBase>
    {
    }

    public sealed class TriggerActionCollection : AttachableCollection<TriggerAction>
    {
    }

    /// <summary>
    /// The attached properties Interaction.Behaviors and Interaction.Triggers.
    /// </summary>
    public static class Interaction
    {
        // Named apart from "Behaviors"/"Triggers" so that XAML goes through the getters, which create the
        // collection and attach it to the element.
        private static readonly DependencyProperty BehaviorsStoreProperty =
            DependencyProperty.RegisterAttached("BehaviorsStore", typeof(BehaviorCollection), typeof(Interaction));

        private static readonly DependencyProperty TriggersStoreProperty =
            DependencyProperty.RegisterAttached("TriggersStore", typeof(TriggerCollection), typeof(Interaction));

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsStoreProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorsStoreProperty, behaviors);
                behaviors.Attach(obj);
            }
            return behaviors;
        }

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersStoreProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggersStoreProperty, triggers);
                triggers.Attach(obj);
            }
            return triggers;
        }
    }
}
