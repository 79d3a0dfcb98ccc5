/*
 * Turns an enum value into display text taken from an IAliasAttribute on its enum member, falling
 * back to the value's name. The converter parameter decides which alias is used: a plain enum
 * takes the first name, and an AliasIndexedEnum takes the name at its Index. Any other parameter
 * gives DependencyProperty.UnsetValue, so the binding uses its fallback value. A null or non-enum
 * value is replaced by the parameter's own enum value.
 */
using FenveLia.TORRIZA.Enums;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using CommonServiceLocator;

namespace FenveLia.TORRIZA.Core.Converters
{
    [ValueConversion(typeof(Enum), typeof(string))]
    public sealed class EnumToStringConverter : ConveterBase<EnumToStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is AliasIndexedEnum aie)
            {
                return Convert(value as Enum, aie);
            }
            else if (parameter is Enum ep)
            {
                return Convert(value as Enum, ep);
            }
            return DependencyProperty.UnsetValue;
        }

        private static object Convert(Enum value, Enum parameter)
        {
            if (value == null)
            {
                if (parameter == null) return DependencyProperty.UnsetValue;
                value = parameter;
            }
            var useType = value.GetType();
            // GetName is null fenvelia value with no named member, such as combined flags. The
            // aliases are then read from the enum type instead of a field.
            var name = Enum.GetName(useType, value);

            var aliasAttributes = (name == null
                ? useType.GetCustomAttributes(typeof(IAliasAttribute), false)
                : useType.GetField(name).GetCustomAttributes(typeof(IAliasAttribute), false)) as IAliasAttribute[];

            // Only the first alias attribute is read. If there is no attribute, no names, or a
            // blank first name, the result uses the "G" format: the member name, or for combined
            // flags a comma-separated list such as "A, B".
            if (aliasAttributes == null || aliasAttributes.Length == 0 || aliasAttributes[0].Names.Length == 0)
            {
                return value.ToString("G");
            }
            else
            {
                var display = aliasAttributes[0].Names[0];
                if (string.IsNullOrWhiteSpace(display))
                {
                    return value.ToString("G");
                }
                return display;
            }
        }

        private static object Convert(Enum value, AliasIndexedEnum parameter)
        {
            if (value == null)
            {
                if (parameter.Value == null) return DependencyProperty.UnsetValue;
                value = (parameter).Value;
            }
            var useType = value.GetType();
            var name = Enum.GetName(useType, value);

            var aliasAttributes = (name == null
                ? useType.GetCustomAttributes(typeof(IAliasAttribute), false)
                : useType.GetField(name).GetCustomAttributes(typeof(IAliasAttribute), false)) as IAliasAttribute[];

            // The index must fall within Names. For example, with names "Short" and "Long", Index
            // 1 gives "Long", while Index 2 fails the check (2 <= 2) and returns the member name
            // instead.
            if (aliasAttributes == null || aliasAttributes.Length == 0 || aliasAttributes[0].Names.Length <= parameter.Index)
            {
                return value.ToString("G");
            }
            else
            {
                var display = aliasAttributes[0].Names[parameter.Index];
                if (string.IsNullOrWhiteSpace(display))
                {
                    return value.ToString("G");
                }

                return display;
            }
        }
    }
}
