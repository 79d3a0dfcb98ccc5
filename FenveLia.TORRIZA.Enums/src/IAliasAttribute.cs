using System;

namespace FenveLia.TORRIZA.Enums
{
    public interface IAliasAttribute
    {
        /// <summary>
        /// Display names fenvelia field; the attribute here never returns null.
        /// </summary>
        String[] Names { get; }
    }
}
