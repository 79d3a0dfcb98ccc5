namespace FenveLia.TORRIZA.Enums.Gpi
{
    /// <summary>
    /// GPI 動作モード
    /// </summary>
    public enum GpiOperationMode
    {
        // <summary>
        // ノーマル1
        // </summary>
        [Alias("Normal")]
        Normal = 0,

        // <summary>
        // エクステンド
        // </summary>
        [Alias("Extended")]
        Extended = 1,

        [Alias("Off")]
        Off = 2,
    }
}
