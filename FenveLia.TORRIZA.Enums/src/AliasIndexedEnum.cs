/*
 * Mutable pair holding any Enum value and an integer index, with no validation.
 */
using System;

namespace FenveLia.TORRIZA.Enums
{
    public class AliasIndexedEnum
    {
        public Enum Value { get; set; }
        public int Index { get; set; }
    }
}
