/*
 * Selects all of a TextBox's text whenever the box gets focus, including when focus comes from a
 * mouse click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Input;

namespace FenveLia.TORRIZA.Core.Behaviors
{
    public class TextBoxTextAllSelectBehavior : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.GotFocus += OnGotFocus;
            AssociatedObject.PreviewMouseDown += OnPreviewMouseDown;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.GotFocus -= OnGotFocus;
            AssociatedObject.PreviewMouseDown -= OnPreviewMouseDown;
        }

        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            AssociatedObject.SelectAll();
        }

        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Without this step, the click would place the caret after GotFocus had selected
            // everything, undoing the selection. Marking the first click handled and focusing
            // directly keeps all text selected. Later clicks in an already focused box behave
            // normally.
            if (!AssociatedObject.IsFocused)
            {
                e.Handled = true;
                AssociatedObject.Focus();
            }
        }
    }
}
