/*
 * Attribute for fields that stores filter strings; a null argument becomes a one-element array, so
 * Filters is never null.
 */
using System;

namespace FenveLia.TORRIZA.Enums
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FilterAttribute : Attribute, IFilterAttribute
    {
        public FilterAttribute(params string[] filters)
        {
            Filters = filters ?? new[]{String.Empty};
        }
        public string[] Filters { get; }
    }
}
