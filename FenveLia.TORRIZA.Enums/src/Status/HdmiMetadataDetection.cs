/*
 * Three HDMI metadata detection states numbered 0 to 2, each aliased by its member name.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// HDMI メタデータ 検出
    /// </summary>
    public enum HdmiMetadataDetection
    {
        [Alias("Ok")]
        Ok = 0,

        [Alias("Emb")]
        Emb = 1,

        [Alias("DetectedAndReceiving")]
        DetectedAndReceiving = 2,
    }
}
