// Stand-in for the unit (the video/audio processor device) that the program remote-controls over TCP.
// Written from the protocol in FenveLia.Processor.Core (CommandHeader, CommandUtility, RemoteControlTcp). It holds the
// 36690-word parameter block and the event memories as plain words; block and memories start as a
// valid block, every setting a value FenveLia.Processor.Torriza's setters accept (ParameterWalker), as a unit holds them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UnitStandIn
{
    /// <summary>
    /// Accepts loopback connections, keeps each socket in clients, and serves each one on its own
    /// background thread until it closes. Each frame is a 12-byte header followed by 16-bit
    /// argument words, all read with BitConverter. The argument count is at offset 2, the command
    /// at offset 8 and the checksum at offset 4. The header words, checksum included, plus the
    /// arguments must fold to 0xFFFF; any other total gets an error status. Frames are handled
    /// under sync, the same lock Push and Dispose take, so block changes and the replies to one
    /// client never interleave with another's. Send writes 2 at offset 0 and stores the complement
    /// of the sum, with 0 sent as 0xFFFF.
    /// </summary>
    public sealed class UnitServer : IDisposable
    {
        public const int BlockWords = 36690;
        /// <summary>0 is the default (loaded, not saved); 1-100 the events FenveLia.Processor.Torriza names (UnitEvent.EventNames,
        /// EventSavePermission 0..100) and the Event tab loads and saves.</summary>
        public const int EventMemories = 101;
        private const int HeaderSize = 12;

        // Command types as CommandHeader.cs numbers them.
        private const int RequestChangeParameter = 0x00, ResponseChangeParameter = 0x01;
        private const int RequestUnitInformation = 0x02, ResponseUnitInformation = 0x03;
        private const int RequestGetAllParameters = 0x04, ResponseGetAllParameters = 0x05;
        private const int CallEventLoad = 0x06, CallEventSave = 0x07, ResponseCommadStatus = 0x08;
        private const int CheckAlive = 0x09;
        private const int RequestChangeMultipleParameter = 0x0A, ResponseChangeMultipleParameter = 0x0B;
        private const int RequestEventDataLoad = 0x0C, ResponseEventDataLoad = 0x0D, RequestEventDataSave = 0x0E;
        private const ushort StatusSuccess = 0, StatusError = 1;

        private readonly TcpListener listener;
        private readonly List<Socket> clients = new List<Socket>();
        private readonly object sync = new object();
        private Thread acceptThread;

        public UnitServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The unit type code sent in the unit information (1 = TORRIZA).</summary>
        private const ushort UnitTypeCode = 1;

        private static readonly short[] StartBlock = ParameterWalker.ValidBlock();

        public short[] Block { get; } = (short[])StartBlock.Clone();

        public short[][] Memories { get; } = CreateMemories();

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public int ClientCount { get { lock (sync) { return clients.Count; } } }

        private static short[][] CreateMemories()
        {
            var memories = new short[EventMemories][];
            for (var i = 0; i < EventMemories; i++)
            {
                memories[i] = (short[])StartBlock.Clone();
            }
            return memories;
        }

        public void Start()
        {
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true };
            acceptThread.Start();
        }

        /// <summary>
        /// Changes a word as the unit's own panel does and tells every connected client.
        /// </summary>
        public void Push(int word, short value)
        {
            lock (sync)
            {
                Block[word] = value;
                foreach (var client in clients.ToArray())
                {
                    Send(client, ResponseChangeParameter, new[] { (ushort)word, (ushort)value });
                }
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var socket = listener.AcceptSocket();
                    lock (sync)
                    {
                        clients.Add(socket);
                    }
                    new Thread(() => Serve(socket)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(Socket socket)
        {
            try
            {
                var header = new byte[HeaderSize];
                while (Receive(socket, header))
                {
                    var length = BitConverter.ToUInt16(header, 2);
                    var command = BitConverter.ToInt32(header, 8);
                    var body = new byte[length * 2];
                    if (!Receive(socket, body))
                    {
                        break;
                    }
                    var args = new ushort[length];
                    Buffer.BlockCopy(body, 0, args, 0, body.Length);
                    lock (sync)
                    {
                        if (CheckSum(header, args) != 0xFFFF)
                        {
                            Send(socket, ResponseCommadStatus, new[] { StatusError });
                        }
                        else
                        {
                            try
                            {
                                Handle(socket, command, args);
                            }
                            catch (IndexOutOfRangeException)
                            {
                                // A word or memory number the unit does not have.
                                Send(socket, ResponseCommadStatus, new[] { StatusError });
                            }
                        }
                    }
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (sync)
                {
                    clients.Remove(socket);
                }
                socket.Close();
            }
        }

        private void Handle(Socket socket, int command, ushort[] args)
        {
            switch (command)
            {
                case RequestUnitInformation:
                    Send(socket, ResponseUnitInformation, new[] { UnitTypeCode });
                    break;
                case RequestGetAllParameters:
                    SendBlock(socket, ResponseGetAllParameters, Block);
                    break;
                case RequestChangeParameter:
                    Block[args[0]] = (short)args[1];
                    Send(socket, ResponseChangeParameter, args);
                    break;
                case RequestChangeMultipleParameter:
                    for (var i = 0; i + 1 < args.Length; i += 2)
                    {
                        Block[args[i]] = (short)args[i + 1];
                    }
                    Send(socket, ResponseChangeMultipleParameter, args);
                    break;
                case CallEventSave:
                    Array.Copy(Block, Memories[args[0]], BlockWords);
                    Send(socket, ResponseCommadStatus, new[] { StatusSuccess });
                    break;
                case CallEventLoad:
                    // The second argument names the target line; a block of plain words has no lines.
                    Array.Copy(Memories[args[0]], Block, BlockWords);
                    SendBlock(socket, ResponseGetAllParameters, Block);
                    break;
                case RequestEventDataLoad:
                    SendBlock(socket, ResponseEventDataLoad, Memories[args[0]]);
                    break;
                case RequestEventDataSave:
                    Array.Copy(args, 1, Memories[args[0]], 0, Math.Min(args.Length - 1, BlockWords));
                    Send(socket, ResponseCommadStatus, new[] { StatusSuccess });
                    break;
                case CheckAlive:
                    Send(socket, ResponseCommadStatus, new[] { StatusSuccess });
                    break;
                case ResponseCommadStatus:
                    // The client's answer to what the unit sent: nothing to do.
                    break;
                default:
                    Send(socket, ResponseCommadStatus, new[] { StatusError });
                    break;
            }
        }

        private static void SendBlock(Socket socket, int command, short[] words)
        {
            var args = new ushort[words.Length];
            Buffer.BlockCopy(words, 0, args, 0, words.Length * 2);
            Send(socket, command, args);
        }

        private static void Send(Socket socket, int command, ushort[] args)
        {
            var packet = new byte[HeaderSize + args.Length * 2];
            BitConverter.GetBytes((ushort)2).CopyTo(packet, 0);
            BitConverter.GetBytes((ushort)args.Length).CopyTo(packet, 2);
            BitConverter.GetBytes(command).CopyTo(packet, 8);
            Buffer.BlockCopy(args, 0, packet, HeaderSize, args.Length * 2);
            var sum = (ushort)~CheckSum(packet, args);
            BitConverter.GetBytes(sum == 0 ? (ushort)0xFFFF : sum).CopyTo(packet, 4);
            socket.Send(packet);
        }

        /// <summary>
        /// The one's-complement sum of the header words and the arguments, carries folded back.
        /// </summary>
        private static ushort CheckSum(byte[] header, ushort[] args)
        {
            uint sum = 0;
            for (var i = 0; i < HeaderSize; i += 2)
            {
                sum += BitConverter.ToUInt16(header, i);
            }
            foreach (var arg in args)
            {
                sum += arg;
            }
            sum = (sum & 0xFFFF) + (sum >> 16);
            sum = (sum & 0xFFFF) + (sum >> 16);
            return (ushort)sum;
        }

        private static bool Receive(Socket socket, byte[] buffer)
        {
            var read = 0;
            while (read < buffer.Length)
            {
                var n = socket.Receive(buffer, read, buffer.Length - read, SocketFlags.None);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        public void Dispose()
        {
            listener.Stop();
            lock (sync)
            {
                foreach (var client in clients)
                {
                    // A graceful close of the unit's end, as when its process ends.
                    try
                    {
                        client.Shutdown(SocketShutdown.Both);
                    }
                    catch (SocketException)
                    {
                    }
                    client.Close();
                }
                clients.Clear();
            }
        }
    }
}
