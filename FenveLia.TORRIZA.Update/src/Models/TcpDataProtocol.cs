/*
 * Turns a command type and index into request text through a per-type protocol table, and sends
 * one update request to a board over TCP port 8737, waiting for a single reply. Only
 * CommandType.Update is in the table. SendUpdateAsync runs SendUpdate on the thread pool;
 * SendUpdate connects, resets the instance's send list to hold just this message, and writes only
 * when the list holds one entry. It then reads once, with the timeout bounding the wait, and
 * returns true as soon as any non-empty reply arrives; write or read failures are reported and
 * return false.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace FenveLia.TORRIZA.Update.Models
{
    public class TcpDataProtocol
    {
        /// <summary>
        /// 通信プロトコル
        /// </summary>
        private Dictionary<CommandType, TcpBaseProtocol> Protocol { get; } = new Dictionary<CommandType, TcpBaseProtocol>
        {
            { CommandType.Update, new TcpUpdateDataProtocol() },
        };

        /// <summary>
        /// 送信コマンドを返す
        /// </summary>
        /// <param name="type">種別</param>
        /// <param name="commandKind">コマンドの種別</param>
        /// <param name="param">パラメータ</param>
        /// <returns>送信コマンド</returns>
        public string GetRequestSendCommand(CommandType type, int commandKind, string[] param = null)
        {
            // Board, Register and I2C have no entry and throw here.
            if (!Protocol.ContainsKey(type))
            {
                throw new ArgumentOutOfRangeException(nameof(type), "そのプロトコルは実装されていません");
            }
            return Protocol[type].GetRequestSendCommand(commandKind, param);
        }

        //<summary>
        //TCPの送信キュー
        //</summary>
        private List<string> WaitSendCommand { get; } = new List<string>();

        /// <summary>
        /// リストにLockをかけたもの
        /// </summary>
        private object SendListLock { get; } = new object();


        /// <summary>
        /// Updateコマンド 送信
        /// </summary>
        /// <param name="addr">送信先</param>
        /// <param name="message">送信メッセージ</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="progress">Progress</param>
        /// <returns>成功判定</returns>
        public Task<bool> SendUpdateAsync(
            string addr,
            string message,
            int timeout,
            IProgress<string> progress)
        {
            // Task.Run unwraps the async lambda, so the returned task completes with SendUpdate's
            // own bool.
            return Task.Run(() => SendUpdate( addr, message, timeout, progress));
        }

        /// <summary>
        /// Updateコマンド 送信
        /// </summary>
        /// <param name="addr">送信先</param>
        /// <param name="message">送信メッセージ</param>
        /// <param name="timeout">タイムアウト</param>
        /// <param name="progress">Progress</param>
        /// <returns>成功判定</returns>
        private async Task<bool> SendUpdate(
            string addr,
            string message,
            int timeout,
            IProgress<string> progress)
        {
            var result = false;
            progress?.Report("アップデートコマンド送信開始");

            // A single read takes at most 255 bytes; anything beyond that stays unread.
            const int bufferSize = 255;
            // The connect happens in the constructor, outside the try below, so a failed
            // connection faults the returned task rather than returning false.
            using (var client = new TcpClient(addr, 8737))
            using (var stream = client.GetStream())
            {
                // -1 means no read or write timeout on the stream; the reply wait below is limited
                // by the timeout parameter instead.
                stream.ReadTimeout = -1;
                stream.WriteTimeout = -1;

                // Clearing before the add leaves the list with this message alone, which the Count
                // check below relies on; when Count is not 1 nothing is written and false is
                // returned.
                ClearWaitSendCommand();
                lock (SendListLock)
                {
                    WaitSendCommand.Add(message);
                }

                if (WaitSendCommand.Count == 1)
                {
                    try
                    {
                        // UTF-8 text with a newline terminator.
                        var data = Encoding.UTF8.GetBytes(message+ "\n");
                        await stream.WriteAsync(data, 0, data.Length);
                        progress?.Report("アップデートコマンド送信完了");

                        progress?.Report("アップデートコマンド返信待機");

                        var buffer = new byte[bufferSize];
                        {
                            var readTask = stream.ReadAsync(buffer, 0, buffer.Length);
                            // If the delay finishes first, e.g. after 360000 ms, the
                            // TimeoutException lands in the catch, and the pending read is left
                            // behind when the stream is disposed.
                            if (await Task.WhenAny(readTask, Task.Delay(timeout)) != readTask)
                            {
                                throw new TimeoutException();
                            }
                            var bytes = await readTask;
                            // Zero bytes means the board closed the connection without replying.
                            if (bytes == 0)
                            {
                                throw new System.IO.IOException("返信なし");
                            }
                            progress?.Report("アップデートコマンド返信受信");

                            // The reply is only printed to the console; its content does not
                            // affect the result.
                            Console.WriteLine(Encoding.UTF8.GetString(buffer, 0, bytes));
                        }

                        result = true;
                    }
                    catch (Exception)
                    {
                        progress?.Report("アップデートコマンド送信失敗");
                        result = false;
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// 送信待ちリストの削除
        /// </summary>
        private void ClearWaitSendCommand()
        {
            WaitSendCommand.Clear();
        }

    }
}
