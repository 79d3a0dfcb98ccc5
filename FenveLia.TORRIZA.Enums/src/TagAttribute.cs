/*
 * Field attribute with a parameterless constructor; both lists are get-only and initialised to
 * null.
 */
using System;

namespace FenveLia.TORRIZA.Enums
{
    [AttributeUsage(AttributeTargets.Field)]
    public class TagAttribute : Attribute, ITagAttribute
    {
        public TagAttribute()
        {
        }
        public string[] Includes { get; } = null;
        public string[] Exclides { get; } = null;
    }
}
