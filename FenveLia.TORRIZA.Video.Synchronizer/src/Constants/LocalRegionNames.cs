/*
 * Region names for this module; nameof makes each string equal to its property name.
 */
namespace FenveLia.TORRIZA.Video.Synchronizer.Constants
{
    public static class LocalRegionNames
    {
        public static string ContentRegion { get; } = nameof(ContentRegion);

        public static string ContentRegionAncillary { get; } = nameof(ContentRegionAncillary);
    }
}
