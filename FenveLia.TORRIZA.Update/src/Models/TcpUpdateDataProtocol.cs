/*
 * Gives the Update command its index table: indexes 0 and 1 yield "0" and "1" from
 * UpdateCommandKind's numeric values, and index 2 yields "2".
 */
namespace FenveLia.TORRIZA.Update.Models
{
    public class TcpUpdateDataProtocol : TcpBaseProtocol
    {

        /// <summary>
        /// updateの場合のプロトコル
        /// </summary>
        public TcpUpdateDataProtocol() : base(CommandType.Update, new[]
        {
            UpdateCommandKind.SdCard.ToString("d"),
            UpdateCommandKind.Qspi.ToString("d"),
            "2",
        })
        {
        }
    }
}
