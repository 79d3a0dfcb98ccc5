// Stand-in for the unit's update command port (FenveLia.TORRIZA.Update: TcpDataProtocol, TcpUpdateDataProtocol, Fpga2Update).
// It takes one command line a connection ("verup <kind> <uploaded file>\n"), programs the image as the unit
// does, by copying the uploaded file to where the unit's programmed image is read, and replies with one line.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UnitStandIn
{
    public sealed class UpdateServer : IDisposable
    {
        /// <summary>The update port the program connects to.</summary>
        public const int UpdatePort = 8737;

        /// <summary>The programmed image, read over SSH as sdfat/ext_fpga.rbf in the FTP user's home.</summary>
        public const string DefaultImagePath = "/home/sftpuser/sdfat/ext_fpga.rbf";

        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, UpdatePort);

        public void Start()
        {
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    var reply = ProgramImage(reader.ReadLine());
                    var data = Encoding.UTF8.GetBytes(reply + "\n");
                    stream.Write(data, 0, data.Length);
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// "verup &lt;kind&gt; &lt;file&gt;": copies the file to the programmed image.
        /// </summary>
        private string ProgramImage(string command)
        {
            var words = (command ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length != 3 || words[0] != "verup")
            {
                return "NG unknown command";
            }
            try
            {
                File.Copy(words[2], DefaultImagePath, true);
                return "OK";
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return "NG " + e.Message;
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
