namespace FenveLia.TORRIZA.Enums.Video
{
    /// <summary>
    /// 3D LUT レンジ
    /// </summary>
    public enum GammaCurveRange
    {
        [Alias("Narrow")]
        Narrow = 0,

        [Alias("Full")]
        Full = 1,
    }
}
