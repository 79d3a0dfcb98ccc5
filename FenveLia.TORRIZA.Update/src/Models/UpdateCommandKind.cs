namespace FenveLia.TORRIZA.Update.Models
{
    /// <summary>
    /// 更新コマンド種別
    /// </summary>
    public enum UpdateCommandKind
    {
        /// <summary>
        /// SDカード
        /// </summary>
        SdCard,
        /// <summary>
        /// Qspi
        /// </summary>
        Qspi,
    }
}
