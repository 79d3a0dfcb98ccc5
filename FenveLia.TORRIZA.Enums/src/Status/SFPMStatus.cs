/*
 * SFP module state in three values: None = 0, Unregister = 1 and Normal = 2, aliased by name.
 */
namespace FenveLia.TORRIZA.Enums.Status
{
    /// <summary>
    /// SFP モジュール ステータス
    /// </summary>
    public enum SFPMStatus
    {
        [Alias("None")]
        None = 0,

        [Alias("Unregister")]
        Unregister = 1,

        [Alias("Normal")]
        Normal = 2,
    }
}
