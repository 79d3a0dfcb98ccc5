/*
 * Keeps region names in one place, so code that declares a region and code that navigates to it
 * use the same string.
 */
namespace FenveLia.TORRIZA.Core.Constants
{
    public static class RegionName
    {
        public static string MainRegion { get; } = "MainRegion";
        public static string DebugRegion { get; } = "DebugRegion";
        public static string SubContentRegion { get; } = "SubContentRegion";
        public static string AboutRegion { get; } = "AboutRegion";
    }
}
