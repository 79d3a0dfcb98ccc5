/*
 * Holds two region name strings, each equal to its own property name.
 */
namespace FenveLia.TORRIZA.Video.Converter.Constants
{
    public static class LocalRegionNames
    {
        public static string BlockRegion { get; } = "BlockRegion";

        public static string ContentRegion { get; } = "ContentRegion";
    }
}
