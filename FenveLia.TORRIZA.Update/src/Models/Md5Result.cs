namespace FenveLia.TORRIZA.Update.Models
{
    /// <summary>
    /// Md5計算結果
    /// </summary>
    public class Md5Result
    {
        /// <summary>
        /// 終了判定
        /// </summary>
        public bool Error { get; set; }
        /// <summary>
        /// 結果
        /// </summary>
        public string Result { get; set; }
    }
}
