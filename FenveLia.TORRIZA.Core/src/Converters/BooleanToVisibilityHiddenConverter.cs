/*
 * Maps true to Visible, and false or null to Hidden; unlike Collapsed, Hidden still reserves the
 * element's layout space. A non-bool value throws an InvalidCastException from the cast.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace FenveLia.TORRIZA.Core.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityHiddenConverter : ConveterBase<BooleanToVisibilityHiddenConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Visibility.Hidden;
            }
            return (bool)value ? Visibility.Visible : Visibility.Hidden;
        }
    }
}
