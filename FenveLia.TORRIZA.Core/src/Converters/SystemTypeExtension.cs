/*
 * Lets XAML supply a typed int, double or bool instead of a string, for example as a converter
 * parameter. Whichever setter runs last decides the value, and ProvideValue returns null if none
 * was set.
 */
using System;
using System.Windows.Markup;

namespace FenveLia.TORRIZA.Core.Converters
{
    public class SystemTypeExtension : MarkupExtension
    {
        public int Int
        {
            set { _parameter = value; }
        }

        public double Double
        {
            set { _parameter = value; }
        }
        public bool Bool
        {
            set { _parameter = value; }
        }

        private object _parameter;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _parameter;
        }
    }
}
