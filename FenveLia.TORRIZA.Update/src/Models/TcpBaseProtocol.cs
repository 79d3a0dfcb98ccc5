/*
 * Builds request text for one command type: a prefix from the type's alias, the command name
 * picked by index, then each parameter, all joined by single spaces. Subclasses supply the
 * index-to-name table through the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.TORRIZA.Core.Helpers;

namespace FenveLia.TORRIZA.Update.Models
{
    public class TcpBaseProtocol
    {
        /// <summary>
        /// コマンドの種別+スペースのメッセージ
        /// </summary>
        private string SendCommandTypeMessage { get; }
        /// <summary>
        /// コマンドの種別に対する名称
        /// </summary>
        private List<string> CommandName { get; } = new List<string>();

        /// <summary>
        /// 通信プロトコルを構築する
        /// </summary>
        /// <param name="type">コマンドの種別</param>
        /// <param name="commands">コマンド(先頭から順番に冒頭0～)</param>
        protected TcpBaseProtocol(CommandType type, IReadOnlyCollection<string> commands)
        {
            SendCommandTypeMessage = EnumHelper.GetEnumAlias(type, 0);
            CommandName.AddRange(commands);
        }

        /// <summary>
        /// 送信コマンドを返す
        /// </summary>
        /// <param name="commandKind">コマンドの種別</param>
        /// <param name="param">パラメータ</param>
        /// <returns>送信コマンド</returns>
        public string GetRequestSendCommand(int commandKind, string[] param = null)
        {
            // An index equal to or past the table size throws here; a negative index fails in the
            // list indexer instead.
            if (CommandName.Count <= commandKind)
            {
                throw new ArgumentOutOfRangeException(nameof(commandKind),
                    "定義されていないコマンド種別です");
            }
            // TrimStart drops the leading space when the prefix is empty.
            var result = (SendCommandTypeMessage + " " + CommandName[commandKind]).TrimStart();
            if (param != null)
            {
                // Each parameter is appended after a space; e.g. prefix P, index 0 naming "0",
                // parameters {"a","b"} gives "P 0 a b".
                result = param.Aggregate(result, (current, val) =>
                    current + " " + val);
            }
            return result;
        }
    }
}
