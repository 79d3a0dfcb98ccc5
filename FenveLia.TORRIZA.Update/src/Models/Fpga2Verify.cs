/*
 * Checks that the image on the board matches a local file by comparing MD5 hashes. The local hash
 * comes from Md5Calculator, and the remote one from running md5sum over SSH on the fixed path
 * sdfat/ext_fpga.rbf, not on a path derived from LocalFilePath. Any exception, including a failed
 * local hash, is reported and gives false.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Renci.SshNet;

namespace FenveLia.TORRIZA.Update.Models
{
    public class Fpga2Verify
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
        /// Verify情報
        /// </summary>
        /// <param name="progress">進捗状態を返すdelegate</param>
        /// <returns>成功判定</returns>
        public async Task<bool> Verify(IProgress<string> progress = null)
        {
            return await Task.Run(() =>
            {
                progress?.Report("Verify 開始");
                progress?.Report("ローカルファイルのMD5ハッシュを取得中");
                bool result;

                try
                {
                    var localMd5 = Md5Calculator.Sum(LocalFilePath, progress).Result;

                    if (localMd5.Error)
                    {
                        // Turning the calculator's error flag into an exception routes it through
                        // the same catch, so its message reaches the report.
                        throw new Exception(localMd5.Result);
                    }

                    progress?.Report("ローカルファイルのMD5値 : " + localMd5.Result);
                    progress?.Report("リモートファイルのMD5ハッシュを取得中");

                    using (var ssh = new SshClient(RemoteAddress, "sftpuser", "<password>"))
                    {
                        ssh.Connect();
                        var eval = ssh.RunCommand("md5sum sdfat/ext_fpga.rbf").Result;
                        // Lowercased because the local hash is lowercase hex.
                        eval = eval.ToLower();
                        progress?.Report("リモートファイルのMD5値 : "
                            + new Regex(".* ").Match(eval).Value.Trim());
                        // Passes if the local hash appears anywhere in the output, not by exact
                        // field equality.
                        result = eval.Contains(localMd5.Result);
                        progress?.Report(result ? "Verify OK" : "Verify NG");
                    }
                }
                catch (Exception e)
                {
                    result = false;
                    progress?.Report(e.Message + "によりVerifyを中断しました");
                }

                progress?.Report("Verify 終了");

                return result;
            });
        }

    }
}
