/*
 * Puts an FPGA image onto a board in two steps: the local file is uploaded over FTP into the
 * board's ramdisk folder, then an update command naming that uploaded file is sent over TCP.
 * Program runs the steps in that order and sends the command only when the upload returned true.
 * RemoteAddress and LocalFilePath must be set first, since both steps read them. The file name
 * part is shared by the FTP target and the command argument, and each step reports its own
 * progress text.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace FenveLia.TORRIZA.Update.Models
{
    public class Fpga2Update
    {
        /// <summary>
        /// 基板のアドレスを返す
        /// </summary>
        public string RemoteAddress { private get; set; }

        /// <summary>
        /// アップロードファイルのパスを返す
        /// </summary>
        public string LocalFilePath { private get; set; }


        /// <summary>
        /// Each instance owns its own protocol object, so its send list is not shared with other
        /// updates.
        /// </summary>
        private TcpDataProtocol TcpModule { get; } = new TcpDataProtocol();

        /// <summary>
        /// FTP送信を行う
        /// </summary>
        /// <param name="progress">進捗値</param>
        /// <returns>成功ならTrue</returns>
        private async Task<bool> FtpUpload(IProgress<string> progress)
        {
            return await Task.Run(() =>
            {
                var result = false;
                progress?.Report("FTP アップロード開始");
                using (var client = new WebClient())
                {
                    client.Credentials = new NetworkCredential("sftpuser", "<password>");
                    var file = Path.GetFileName(LocalFilePath);
                    try
                    {
                        client.UploadFile("ftp://" + RemoteAddress + "/ramdisk/" + file, LocalFilePath);
                        progress?.Report("FTP アップロード完了");
                        result = true;
                    }
                    catch
                    {
                        progress?.Report("FTP アップロード失敗");
                    }
                }

                return result;
            });
        }

        /// <summary>
        /// アップデートコマンドを返す
        /// </summary>
        /// <returns></returns>
        private string GetRequestCommand()
        {
            // SdCard is index 0, which picks the text "0", so for the file above the result is the
            // Update prefix, then "0", then /home/sftpuser/ramdisk/a.rbf.
            return TcpModule.GetRequestSendCommand(CommandType.Update, (int)UpdateCommandKind.SdCard,
                new[] { @"/home/sftpuser/ramdisk/" + Path.GetFileName(LocalFilePath) });
        }

        /// <summary>
        /// アップデートコマンドを送る
        /// </summary>
        /// <param name="progress">進捗状態を返すdelegate</param>
        /// <returns>成功判定</returns>
        private async Task<bool> UpdateDataCommandSend(IProgress<string> progress)
        {
            // 360000 ms, six minutes, to wait for the board's reply.
            const int timeout = 360000;
            return await TcpModule.SendUpdateAsync(RemoteAddress, GetRequestCommand(), timeout, progress);
        }

        /// <summary>
        /// FPGA2の更新を走らせる
        /// </summary>
        /// <param name="progress">進捗状態を返すdelegate</param>
        /// <returns>成功判定</returns>
        public async Task Program(IProgress<string> progress)
        {
            if (await FtpUpload(progress))
            {
                var result = await UpdateDataCommandSend(progress);
                progress?.Report(
                    result
                    ? "アップデート成功"
                    : "アップデート失敗");
            }
        }
    }
}
