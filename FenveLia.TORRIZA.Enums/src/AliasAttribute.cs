/*
 * Attribute that stores alias strings on fields; a null argument becomes a one-element array, so
 * Names is never null.
 */
using System;

namespace FenveLia.TORRIZA.Enums
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class AliasAttribute : Attribute, IAliasAttribute
    {
        public AliasAttribute(params string[] names)
        {
            Names = names ?? new[]{String.Empty};
        }
        public string[] Names { get; }
    }
}
