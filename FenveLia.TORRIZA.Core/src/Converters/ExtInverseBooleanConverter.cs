/*
 * Inverts a bool in both directions. Convert.ToBoolean treats null as false, so null shows as
 * true. Going back from the target, "True" gives false, "False" gives true, and unparseable text
 * gives false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenveLia.TORRIZA.Core.Converters
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class ExtInverseBooleanConverter : ConveterBase<ExtInverseBooleanConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !System.Convert.ToBoolean(value);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool.TryParse(value?.ToString(), out var result) && !result);
        }
    }
}
