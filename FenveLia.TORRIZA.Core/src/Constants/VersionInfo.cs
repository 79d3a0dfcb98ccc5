using System;

namespace FenveLia.TORRIZA.Core.Constants
{
    /// <summary>
    /// バージョン
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// バージョン文字列
        /// </summary>
        /// <remarks>
        /// 標準バージョン : 5.à.b.プロトコルバージョン文字列
        /// カスタムバージョン : 5.à.b.プロトコルバージョン文字列(客先コード)
        /// セルフコード : 5.à.b.プロトコルバージョン文字列.(内部セルフコード)
        /// カスタムセルフコード : 5.à.b.プロトコルバージョン文字列(客先コード).(内部セルフコード)
        /// </remarks>
        public const string Version = "5.20.1.*";

        /// <summary>
        /// カスタムバージョン客先コード(カスタムバージョンでカスタム機能を解放する客先)
        /// </summary>
        public const string Custom_Inhibit = "(802***)";
    }
}
