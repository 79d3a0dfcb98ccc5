/*
 * Converts the source value to decimal with Convert.ToDecimal, which turns null into 0. Going back
 * from the target, the text is parsed as a double in the current culture, and null or unparseable
 * input gives 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace FenveLia.TORRIZA.Core.Converters
{
    [ValueConversion(typeof(double), typeof(decimal))]
    public class DoubleToDecimalConverter : ConveterBase<DoubleToDecimalConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDecimal(value);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return double.TryParse(value?.ToString(), out var d) ? d : 0d;
        }
    }
}
