/*
 * Names the kinds of command a request can be built for; only Update carries an alias.
 */
using FenveLia.TORRIZA.Enums;

namespace FenveLia.TORRIZA.Update.Models
{
    /// <summary>
    /// 送信するコマンドの種別
    /// </summary>
    public enum CommandType
    {
        Board,
        [AliasAttribute("verup")]
        Update,
        Register,
        I2C,
        Max = 12,
    }
}
