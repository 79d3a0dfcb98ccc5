/*
 * Keeps a TextBox scrolled to the end of its text. On each text change the caret moves past the
 * last character and the view scrolls horizontally to it. Attaching the behavior to any other
 * UIElement does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace FenveLia.TORRIZA.Core.Behaviors
{
    public class TextBoxAutoScrollToEndBehavior : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            if (AssociatedObject is TextBox textBox)
            {
                textBox.TextChanged += TextBoxOnTextChanged;
            }
        }

        protected override void OnDetaching()
        {
            if (AssociatedObject is TextBox textBox)
            {
                textBox.TextChanged -= TextBoxOnTextChanged;
            }

            base.OnDetaching();
        }

        private void TextBoxOnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                textBox.CaretIndex = textBox.Text.Length;
                // The right edge of the caret's rectangle gives the horizontal offset of the end
                // of the text.
                textBox.ScrollToHorizontalOffset(textBox.GetRectFromCharacterIndex(textBox.CaretIndex).Right);
            }
        }
    }
}
