// Stand-in for System.Windows.Interactivity's Behavior and Behavior<T>: written from this code's behaviors
// (FenveLia.TORRIZA.Core Behaviors).
using System.Windows;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Adds behavior to the element it is attached to through Interaction.Behaviors.
    /// </summary>
    public abstract class Behavior : Freezable, IAttachedObject
    {
        protected DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected new T AssociatedObject => (T)base.AssociatedObject;
    }
}
