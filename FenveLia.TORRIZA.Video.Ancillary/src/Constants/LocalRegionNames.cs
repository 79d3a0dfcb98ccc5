/*
 * Holds the Prism region names that the view models in this assembly navigate into; each value
 * equals its own property name, whether written as a literal or through nameof.
 */
namespace FenveLia.TORRIZA.Video.Ancillary.Constants
{
    public static class LocalRegionNames
    {
        public static string ContentRegion { get; } = "ContentRegion";
        public static string VerticalMuxRegion { get;  } = "VerticalMuxRegion";

        public static string InputTimeCodeStatusRegion { get; } =
            nameof(InputTimeCodeStatusRegion);

        public static string TimeCodeGenerator1Region { get; } =
            nameof(TimeCodeGenerator1Region);

        public static string TimeCodeGenerator2Region { get; } =
            nameof(TimeCodeGenerator2Region);

        public static string TimeCodeEmbeddedRegion { get; } =
            nameof(TimeCodeEmbeddedRegion);
    }
}
