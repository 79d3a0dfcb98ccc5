/*
 * Convert.ToInt32 rounds a double to the nearest integer, with halves going to even, so 2.5 shows
 * as 2, 3.5 as 4 and null as 0. Going back from the target, the text is parsed to a double, or 0
 * if parsing fails.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace FenveLia.TORRIZA.Core.Converters
{
    [ValueConversion(typeof(double), typeof(int))]
    public class DoubleToIntConverter : ConveterBase<DoubleToIntConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToInt32(value);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return double.TryParse(value?.ToString(), out var d) ? d : 0d;
        }
    }
}
