using System;

namespace FenveLia.TORRIZA.Enums
{
    public interface IFilterAttribute
    {
        /// <summary>
        /// Filter strings fenvelia field; the attribute here never returns null.
        /// </summary>
        String[] Filters { get; }
    }
}
