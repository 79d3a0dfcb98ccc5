/*
 * Marker attribute with no members; AttributeUsage limits it to fields.
 */
using System;

namespace FenveLia.TORRIZA.Enums
{
    [AttributeUsage(AttributeTargets.Field)]
    public class IgnoreAttribute : Attribute, IIgnoreAttribute
    {
    }
}
