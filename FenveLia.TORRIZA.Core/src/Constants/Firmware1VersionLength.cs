/*
 * Because these are const fields, the two lengths are copied into each caller at compile time.
 */
namespace FenveLia.TORRIZA.Core.Constants
{
    /// <remarks>4x:標準バージョン 7x:カスタムバージョン</remarks>
    public class Firmware1VersionLength
    {
        public const int StandardVerLen = 4;
        public const int CustomVerLen = 7;
    }
}
