/*
 * Temperature state with two values: Normal = 0 and Warning = 1.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// 温度 ステータス
    /// </summary>
    public enum ThermalStatus
    {
        [Alias("Normal")]
        Normal = 0,

        [Alias("Warning")]
        Warning = 1,
    }
}
