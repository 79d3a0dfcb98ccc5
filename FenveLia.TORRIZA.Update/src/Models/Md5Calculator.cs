/*
 * Computes a file's MD5 on a worker thread and returns it as lowercase hex in an Md5Result. A
 * null, blank or nonexistent path does not throw; it returns Error true with a message in Result
 * instead.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace FenveLia.TORRIZA.Update.Models
{
    public static class Md5Calculator
    {
        /// <summary>
        /// Md5を取得する
        /// </summary>
        /// <returns>Md5</returns>
        public static async Task<Md5Result> Sum(string path, IProgress<string> progress = null)
        {
            return await Task.Run(() =>
            {
                progress?.Report("MD5取得開始");
                if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
                {
                    // FileShare.Read lets other readers keep the file open while it is hashed.
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        using (MD5CryptoServiceProvider md5provider = new MD5CryptoServiceProvider())
                        {
                            // ComputeHash reads the whole stream into 16 bytes; below, e.g. {0xAB,
                            // 0x01, ...} becomes "AB-01-..." and then "ab01...", 32 characters in
                            // all.
                            byte[] hash1 = md5provider.ComputeHash(fs);
                            progress?.Report("MD5取得完了");
                            //バイト型配列を16進数の文字列に変換
                            var hashResult = BitConverter.ToString(
                                                hash1).ToLower().Replace("-", "");
                            progress?.Report("MD5: " + hashResult);
                            return new Md5Result
                            {
                                Result = hashResult,
                                Error = false
                            };
                        }
                    }
                }

                // Reached only when the path check above failed.
                progress?.Report("File is notfound or empty path.");
                return new Md5Result
                {
                    Result = "File is notfound or empty path.",
                    Error = true
                };
            });
        }
    }
}
