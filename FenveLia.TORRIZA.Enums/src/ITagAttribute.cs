/*
 * Exposes read-only Includes and Exclides string arrays for a field's tag.
 */
using System;

namespace FenveLia.TORRIZA.Enums
{
    public interface ITagAttribute
    {
        String[] Includes { get; }

        String[] Exclides { get; }
    }
}
