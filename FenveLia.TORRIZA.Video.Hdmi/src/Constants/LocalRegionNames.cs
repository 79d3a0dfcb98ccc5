/*
 * Holds the names of five local regions as fixed strings, each equal to its property name, so that
 * views and navigation code share the same region keys.
 */
namespace FenveLia.TORRIZA.Video.Hdmi.Constants {
    public static class LocalRegionNames {
        public static string ContentRegion { get; } = "ContentRegion";
        public static string MetadataOperatingStatusRegion { get; } = "MetadataOperatingStatusRegion";
        public static string MetadataEotfStatusRegion { get; } = "MetadataEotfStatusRegion";
        public static string MetadataGamutStatusRegion { get; } = "MetadataGamutStatusRegion";
        public static string MetadataLuminanceStatusRegion { get; } = "MetadataLuminanceStatusRegion";
    }
}
