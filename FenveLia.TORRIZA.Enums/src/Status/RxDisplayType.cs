/*
 * Rx display type with two values: NoData = 0 and Normal = 1.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// Rx 表示タイプ
    /// </summary>
    public enum RxDisplayType
    {
        [Alias("NoData")]
        NoData = 0,

        [Alias("Normal")]
        Normal = 1,
    }
}
