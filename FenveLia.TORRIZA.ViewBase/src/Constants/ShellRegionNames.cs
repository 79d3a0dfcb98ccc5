/*
 * Name of the region that popup view models navigate into.
 */
using System;

namespace FenveLia.TORRIZA.ViewBase.Constants
{
    public static class ShellRegionNames
    {
        public static String BaseRegion { get; } = "BaseRegion";
    }
}
