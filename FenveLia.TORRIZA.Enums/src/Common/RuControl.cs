namespace FenveLia.TORRIZA.Enums.Common
{
    /// <summary>
    /// ローカル / リモートコントロール
    /// </summary>
    public enum RuControl
    {

        /// <summary>
        /// ローカル
        /// </summary>
        Local = 0,

        /// <summary>
        /// リモート
        /// </summary>
        Remote = 1,
    }
}
