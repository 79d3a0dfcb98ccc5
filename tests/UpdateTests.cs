using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using FenveLia.TORRIZA.Update.Models;
using UnitStandIn;
using Xunit;

namespace FenveLia.TORRIZA.Tests
{
    /// <summary>
    /// The MD5 of a chosen file (FenveLia.TORRIZA.Update Md5Calculator).
    /// </summary>
    public class Md5CalculatorTests
    {
        [Fact]
        public async Task SumGivesTheLowerCaseMd5OfTheFile()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "abc");
            var md5 = await Md5Calculator.Sum(path);
            File.Delete(path);
            Assert.False(md5.Error);
            // This is the standard MD5 of "abc", written as lower-case hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", md5.Result);
        }

        [Fact]
        public async Task SumOfAMissingFileIsAnError()
        {
            var md5 = await Md5Calculator.Sum(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".rbf"));
            Assert.True(md5.Error);
            Assert.Equal("File is notfound or empty path.", md5.Result);
        }
    }

    /// <summary>
    /// The unit's update services: vsftpd and sshd on 127.0.0.1 (set up by update-services.sh) and the
    /// update port of the unit stand-in.
    /// </summary>
    public sealed class UpdateServices : IDisposable
    {
        public UpdateServer Unit { get; } = new UpdateServer();

        public UpdateServices()
        {
            var script = Process.Start(new ProcessStartInfo("bash", Path.Combine(AppContext.BaseDirectory, "update-services.sh"))
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Standard error is drained asynchronously while standard output is read to its end,
            // so neither redirected pipe can fill up and stall the script.
            var error = script.StandardError.ReadToEndAsync();
            var output = script.StandardOutput.ReadToEnd();
            script.WaitForExit();
            // The script's output and errors go into the failure message.
            Assert.True(script.ExitCode == 0, "update-services.sh failed:\n" + output + error.Result);
            Unit.Start();
        }

        public void Dispose() => Unit.Dispose();
    }

    /// <summary>
    /// Program (FTP upload and the update command) and Verify (MD5 over SSH) against the update services.
    /// </summary>
    public class Fpga2Tests : IClassFixture<UpdateServices>
    {
        private sealed class Log : IProgress<string>
        {
            public List<string> Lines { get; } = new List<string>();
            /// <summary>
            /// Reports are added under a lock because Program and Verify may report from other
            /// threads.
            /// </summary>
            public void Report(string value) { lock (Lines) Lines.Add(value); }
        }

        private static string WriteImage(string name, string text)
        {
            // Each image goes in its own new temporary folder so that it keeps the exact file name
            // that later shows up under /home/sftpuser/ramdisk.
            var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, name);
            File.WriteAllText(path, text, Encoding.ASCII);
            return path;
        }

        private static async Task<Log> Program(string path)
        {
            var log = new Log();
            await new Fpga2Update { RemoteAddress = "127.0.0.1", LocalFilePath = path }.Program(log);
            return log;
        }

        /// <summary>
        /// Taking the fixture makes xUnit start the update services before these tests.
        /// </summary>
        public Fpga2Tests(UpdateServices services)
        {
        }

        [Fact]
        public async Task ProgramUploadsTheFileAndTheUnitProgramsIt()
        {
            var text = "image " + Guid.NewGuid();
            var log = await Program(WriteImage("update-test.rbf", text));
            // The progress lines must come in exactly this order, from the FTP upload through the
            // command reply to success.
            Assert.Equal(new[] { "FTP アップロード開始", "FTP アップロード完了", "アップデートコマンド送信開始",
                "アップデートコマンド送信完了", "アップデートコマンド返信待機", "アップデートコマンド返信受信", "アップデート成功" },
                log.Lines);
            Assert.Equal(text, File.ReadAllText("/home/sftpuser/ramdisk/update-test.rbf"));
            Assert.Equal(text, File.ReadAllText(UpdateServer.DefaultImagePath));
        }

        [Fact]
        public async Task VerifyComparesTheFileWithTheProgrammedImage()
        {
            var path = WriteImage("verify-test.rbf", "image " + Guid.NewGuid());
            await Program(path);
            var log = new Log();
            // Verify compares the local file with the programmed image, so the file just
            // programmed passes and a different file fails.
            Assert.True(await new Fpga2Verify { RemoteAddress = "127.0.0.1", LocalFilePath = path }.Verify(log));
            Assert.Contains("Verify OK", log.Lines);

            log = new Log();
            var other = WriteImage("other.rbf", "another image");
            Assert.False(await new Fpga2Verify { RemoteAddress = "127.0.0.1", LocalFilePath = other }.Verify(log));
            Assert.Contains("Verify NG", log.Lines);
        }

        [Fact]
        public async Task AnUpdateCommandWithNoReplyFails()
        {
            // A unit on another loopback address, beside the stand-in: it reads the command, then
            // closes without a reply, or stays silent past the timeout.
            var unit = new TcpListener(IPAddress.Parse("127.0.0.2"), UpdateServer.UpdatePort);
            unit.Start();
            try
            {
                foreach (var silent in new[] { false, true })
                {
                    // In the first round the connection is closed right after the command line is
                    // read. In the second it is kept open, and the send must still end before the
                    // 10-second delay.
                    var send = new TcpDataProtocol().SendUpdateAsync("127.0.0.2", "verup fpga2 /home/sftpuser/ramdisk/x.rbf", 1000, null);
                    using (var client = await unit.AcceptTcpClientAsync())
                    {
                        await new StreamReader(client.GetStream()).ReadLineAsync();
                        if (silent)
                        {
                            Assert.Same(send, await Task.WhenAny(send, Task.Delay(10000)));
                        }
                    }
                    // Both rounds must end in false.
                    Assert.False(await send);
                }
            }
            finally
            {
                // The listener is stopped even when an assertion fails.
                unit.Stop();
            }
        }
    }
}
