using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace FenveLia.TORRIZA.Core.Converters
{
    /// <summary>
    /// Base of the converters: each is also a markup extension, so XAML can use it as
    /// Converter={conv:DoubleToIntConverter} without declaring a resource. One instance per type is
    /// shared.
    /// </summary>
    public abstract class ConveterBase<T> : MarkupExtension, IValueConverter where T : class, new()
    {
        private static T _converter;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return _converter ?? (_converter = new T());
        }

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        /// <summary>
        /// A converter that does not override this converts one way only.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
