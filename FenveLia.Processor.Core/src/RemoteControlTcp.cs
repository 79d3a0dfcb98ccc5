/*
 * Keeps a TCP connection to a unit on a background worker thread and turns GUI calls into request
 * packets whose replies are awaited through AutoResetEvents. ThreadClientProc connects, reads the
 * unit type and all parameters, then loops: it runs the one request a GUI method has posted, or
 * sends a keep alive when none arrives within KeepAliveTimespan. Replies arrive in
 * TcpAsyncReceiveCallback on the socket's callback thread. They are framed in RcvDataAnalyze and
 * dispatched to handlers that raise the public events, acknowledge the unit and signal the waiting
 * sender. A GUI method and the worker share one request through _sendCommandDetail and its
 * argument fields, which must be written before _areSendRequestGui is set. SendParameters queues
 * extra parameter changes in _sendCommandTmp, and the receive callback drains that queue one entry
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

namespace FenveLia.Processor.Core
{
    /// <summary>
    /// Three threads meet in this class: the caller's, the worker started by the constructor, and
    /// the socket callback. Wait handles, not locks, order most of their work, and _lockObject is
    /// taken only inside SendParameters.
    /// </summary>
    public class RemoteControlTcp : IDisposable, IRemoteControl
    {
        #region "フィールド、プロパティ"

        /// <summary>
        /// 通信用のスレッド
        /// </summary>
        private readonly Thread _threadClient;

        /// <summary>
        /// 送信開始
        /// </summary>
        private readonly AutoResetEvent _areSendRequestGui = new AutoResetEvent(false);

        /// <summary>
        /// 送信完了
        /// </summary>
        private readonly AutoResetEvent _areSendCompleteGui = new AutoResetEvent(false);

        /// <summary>
        /// 接続完了
        /// </summary>
        private static readonly AutoResetEvent AreConnectDone = new AutoResetEvent(false);

        /// <summary>
        /// 単一パラメータ受信通知
        /// </summary>
        private readonly AutoResetEvent _areRcvModifyParamSingle = new AutoResetEvent(false);

        /// <summary>
        /// 複数パラメータ受信通知
        /// </summary>
        private readonly AutoResetEvent _areRcvModifyParamMultiple = new AutoResetEvent(false);

        /// <summary>
        /// イベントの送受信
        /// </summary>
        private readonly AutoResetEvent _areRcvEventReadRawData = new AutoResetEvent(false);

        /// <summary>
        /// 制御用
        /// </summary>
        private readonly AutoResetEvent _areRcvCommandAck = new AutoResetEvent(false);

        /// <summary>
        /// ユニット情報受信通知
        /// </summary>
        private readonly AutoResetEvent _areRcvUnitInformation = new AutoResetEvent(false);

        /// <summary>
        /// パラメータ情報受信待機
        /// </summary>
        private readonly AutoResetEvent _areRcvAllParameters = new AutoResetEvent(false);

        /// <summary>
        /// 受信用バッファ
        /// </summary>
        private readonly byte[] _abyTcpRcvBuffer = new byte[1440];

        /// <summary>
        /// 受信済データバッファ
        /// </summary>
        private readonly List<byte> _reciveBuffer = new List<byte>();

        /// <summary>
        /// ソケット
        /// </summary>
        private Socket _socket;

        /// <summary>
        /// GUIからの命令
        /// </summary>
        private CommandDetail _sendCommandDetail;

        /// <summary>
        /// パラメータ送信リスト
        /// </summary>
        private List<KeyValuePair<int, short>> _sendParameterList;

        /// <summary>
        /// イベントメモリ読み込み時の値
        /// </summary>
        private int _eventMemoryNumber;

        /// <summary>
        /// 移標FS情報
        /// </summary>
        private int _targetFsNumber;

        /// <summary>
        /// イベントメモリ生データ
        /// </summary>
        private ushort[] _eventMemoryRawData;

        /// <summary>
        /// 送信用の最後のパラメータ
        /// </summary>
        private KeyValuePair<int, short>? _lastSendParameter;

        /// <summary>
        /// 非同期受信の為のオブジェクトインスタンス
        /// </summary>
        private IAsyncResult _iarTcpReceive;

        /// <summary>
        /// 送信前のデータ一時保持
        /// </summary>
        private IEnumerable<KeyValuePair<int, short>> _sendCommandTmp;

        //===========================================================================================
        private bool _receivedFlag = true;

        /// <summary>
        /// The receive callback clears this just before it sends a queued entry, and the end of
        /// SendParameters sets it again, so the drain loop there sends one entry per pass.
        /// </summary>
        private bool _sendedFlag = true;

        /// <summary>
        /// Serialises SendParameters. It is held while ModifyParameter blocks for the unit's reply,
        /// so a second caller waits until the first change is acknowledged or times out.
        /// </summary>
        private readonly object _lockObject = new object();
        //===========================================================================================

        private bool _disposed = false;

        /// <summary>
        /// OnUnitConnected sets this flag. OnConnectionLost raises ConnectionLost only while it is
        /// set and then clears it, so each UnitConnected is followed by at most one ConnectionLost,
        /// however often TcpSocketDisconnect runs.
        /// </summary>
        private bool restartGui = false;

        /// <summary>
        /// Volatile because Close writes it on the caller's thread while ThreadClientProc reads it
        /// on every pass; once it is set, the loop ends after its current step.
        /// </summary>
        private volatile bool _closeRequested;

        #region プロパティ

        /// <summary>
        /// 受付可能なユニット一覧を取得します。
        /// </summary>
        public IList<UnitType> AcceptUnitTypes { get; } = new List<UnitType> { UnitType.Invalid };

        #endregion
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RemoteControlTcp()
        {
            // Defaults are a 10000 ms socket timeout and a 2000 ms keep alive interval. Nothing
            // connects until a caller sets RemoteIpAddress and RemotePort and then sets
            // ConnectPermission to true.
            SocketTimeout = 10000;
            KeepAliveTimespan = 2000;
            ConnectPermission = false;
            ControlState = ControlState.Disconnected;
            RemoteIpAddress = IPAddress.None;
            RemotePort = 0;
            UnitType = UnitType.Invalid;

            // The worker starts at once and idles while ConnectPermission is false, disconnecting
            // and sleeping 500 ms on each pass. As a background thread it does not keep the
            // process alive.
            _threadClient = new Thread(ThreadClientProc)
            {
                IsBackground = true
            };
            _threadClient.Start();
        }

        /// <summary>
        /// ユニットからのアクションを処理します。
        /// </summary>
        /// <param name="action">ユニットからのアクションを処理するメソッド</param>
        private void SendCommandAction(Func<bool> action)
        {
            // Runs one request method on the worker thread. Success releases the GUI caller
            // blocked on _areSendCompleteGui. Failure drops the socket instead, so that caller's
            // SocketEventWait, which requires a connection, returns false at its next slice.
            if (action.Invoke())
            {
                _areSendCompleteGui.Set();
            }
            else
            {
                TcpSocketDisconnect();
            }
        }

        /// <summary>
        /// ユニットと接続し、監視します。
        /// </summary>
        private void ThreadClientProc()
        {
            // Close sets _closeRequested, and that is the only way the loop ends.
            while (!_closeRequested)
            {
                try
                {
                    // While ConnectPermission is false, each pass disconnects and sleeps, and
                    // every SocketEventWait returns false at once.
                    if (ConnectPermission)
                    {
                        // A missing or closed socket starts a full reconnect: the old socket is
                        // dropped, a new one is made, and the unit type and all parameters must be
                        // read before ControlState becomes Connected.
                        if (_socket == null || _socket.Connected == false)
                        {
                            // TCP接続
                            TcpSocketDisconnect();
                            TcpSocketCreate();
                            if (TcpSocketConnect())
                            {
                                // UnitConnected is raised as soon as TCP is up, before the unit
                                // type is checked; ConnectionInitialized follows only if both
                                // initial requests succeed.
                                OnUnitConnected();

                                // 制御通信開始
                                if (TcpGetAllInformations())
                                {
                                    OnConnectionInitialized();
                                    ControlState = ControlState.Connected;
                                }
                                else
                                {
                                    // A rejected unit type or a missing parameter reply drops the
                                    // connection, and the next pass tries again from the start.
                                    TcpSocketDisconnect();
                                }
                            }
                            else
                            {
                                TcpSocketDisconnect();
                            }
                        }
                        else
                        {
                            // 送信命令
                            if (_areSendRequestGui.WaitOne(KeepAliveTimespan, false))
                            {
                                // The GUI method wrote _sendCommandDetail and its arguments before
                                // setting _areSendRequestGui, so they are ready once the wait
                                // returns. The wait also acts as the keep alive timer: with 2000
                                // ms and no request, a CheckAlive goes out at most every 2000 ms
                                // plus the time its reply takes.
                                switch (_sendCommandDetail)
                                {
                                    case CommandDetail.ModifyParameter:
                                        // パラメータの変更命令
                                        SendCommandAction(TcpSendComamnd_ModifyParameter);
                                        break;

                                    case CommandDetail.EventLoad:
                                        // イベントのフラッシュエッジからデータを送る
                                        SendCommandAction(TcpSendCommand_EventMemoryLoad);
                                        break;

                                    case CommandDetail.EventSave:
                                        // イベントのデータをフラッシュに転写
                                        SendCommandAction(TcpSendCommand_EventMemorySave);
                                        break;

                                    case CommandDetail.EventRawRcv:
                                        // イベントメモリの生データを受信する
                                        SendCommandAction(TcpSendComnnad_EventReadRaw);
                                        break;

                                    case CommandDetail.EventRawSend:
                                        // イベントメモリの生データを送信する
                                        SendCommandAction(TcpSendCommand_EventRestoreRaw);
                                        break;

                                    case CommandDetail.AllParameters:
                                        SendCommandAction(TcpSendCommand_GetAllParameters);
                                        break;

                                    // An unknown detail is ignored, so the GUI caller is not
                                    // released and its wait ends with false after SocketTimeout.
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // 持続制御コマンド
                                if (TcpSendCommand_KeepAlive() == false)
                                {
                                    // A keep alive that cannot be sent, or is not acknowledged
                                    // within SocketTimeout, drops the connection; the next pass
                                    // reconnects.
                                    TcpSocketDisconnect();
                                }
                            }
                        }
                        // Yields the processor between passes; the loop's pace comes from the
                        // waits inside it.
                        Thread.Sleep(0);
                    }
                    else
                    {
                        TcpSocketDisconnect();
                        Thread.Sleep(500);
                    }
                }
                catch (Exception)
                {
                    // Any exception from a pass, including one thrown by a UnitConnected or
                    // ConnectionInitialized handler, drops the connection and pauses 200 ms before
                    // the loop tries again.
                    TcpSocketDisconnect();
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// ユニットと接続したとき
        /// </summary>
        public event EventHandler UnitConnected;

        /// <summary>
        /// ユニットとの接続が失われたとき
        /// </summary>
        public event EventHandler ConnectionLost;

        /// <summary>
        /// ユニット接続後の初期化が完了したとき
        /// </summary>
        public event EventHandler ConnectionInitialized;

        #region プロパティ

        /// <summary>
        /// 自動的なユニットとの接続を開始・継続するか どうかを 取得または指定します。
        /// </summary>
        public bool ConnectPermission { get; set; }

        /// <summary>
        /// 接続に使用するIPアドレスを取得または指定します。
        /// </summary>
        public IPAddress RemoteIpAddress { get; set; }

        /// <summary>
        /// 接続に使用するポート番号を取得または指定します。
        /// 10進数で入力。
        /// </summary>
        public int RemotePort { get; set; }

        /// <summary>
        /// ソケットのタイムアウトを設定します。単位：mS
        /// この時間を超えてもユニットと接続できなかったら、接続に失敗したと見做します。
        /// </summary>
        public int SocketTimeout { get; set; }

        /// <summary>
        /// KeepAliveコマンドを送信する間隔を設定します。単位：mS
        /// この時間は全般的なタイムアウトへも影響します（例：ソケットタイムアウトが500mSの場合、最大500mS + KeepAliveまでしか待機しない）
        /// </summary>
        public int KeepAliveTimespan { get; set; }

        /// <summary>
        /// 接続の状態を取得します。
        /// </summary>
        public ControlState ControlState { get; private set; }

        /// <summary>
        /// ユニットのタイプを取得します。
        /// </summary>
        public UnitType UnitType { get; private set; }

        /// <summary>
        /// 接続先のユニットが使用しているローカルIPアドレス、ポートを取得します。
        /// </summary>
        public EndPoint LocalEndPoint { get; private set; }

        #endregion

        #region "ソケット操作"

        /// <summary>
        /// ソケット作成
        /// </summary>
        private void TcpSocketCreate()
        {
            // Replaces only a socket that is no longer connected and keeps a connected one as it
            // is. Both branches apply SocketTimeout, in milliseconds, to blocking Send and
            // Receive.
            if (_socket != null)
            {
                if (_socket.Connected == false)
                {
                    _socket.Close();
                    _socket = null;
                    _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
                    {
                        SendTimeout = SocketTimeout,
                        ReceiveTimeout = SocketTimeout
                    };
                }
            }
            else
            {
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
                {
                    SendTimeout = SocketTimeout,
                    ReceiveTimeout = SocketTimeout
                };
            }
        }

        /// <summary>
        /// ユニットに対してTCP接続を行います。
        /// </summary>
        /// <returns>接続成功時はtrue。失敗はfalseを返します。</returns>
        private bool TcpSocketConnect()
        {
            // Each connect starts from a clean state; otherwise partial frames and stale signals
            // from the old connection would be taken as parts of, or replies on, the new one. The
            // unit information, all-parameters and command-ack handles are reset by their senders
            // just before each send.
            _reciveBuffer.Clear();
            _sendParameterList = null;
            _areSendRequestGui.Reset();
            _areSendCompleteGui.Reset();
            _areRcvModifyParamSingle.Reset();
            _areRcvModifyParamMultiple.Reset();
            _areRcvEventReadRawData.Reset();
            AreConnectDone.Reset();
            // Connects by address string and port. TcpConnectCallback signals AreConnectDone
            // whether or not EndConnect succeeded, so the outcome is read from Connected
            // afterwards.
            _socket.BeginConnect(RemoteIpAddress.ToString(), RemotePort, TcpConnectCallback, _socket);

            // bRequireConnected is false because the socket is not connected yet; only the timeout
            // or a cleared ConnectPermission ends this wait with false.
            if (SocketEventWait(AreConnectDone, SocketTimeout, false, "AsyncConnect"))
            {
                if (_socket.Connected)
                {
                    LocalEndPoint = _socket.LocalEndPoint;
                    // Arms the first receive, after which TcpAsyncReceiveCallback re-arms itself.
                    // It must run before TcpGetAllInformations sends anything, since replies come
                    // only through this path.
                    _iarTcpReceive = _socket.BeginReceive(_abyTcpRcvBuffer, 0, _abyTcpRcvBuffer.Length, SocketFlags.None,
                        TcpAsyncReceiveCallback, null);
                  
                    return true;
                }
                else
                {
                    // A connect that completed without connecting holds the worker for 7000 ms
                    // before it reports failure and the next attempt begins.
                    Thread.Sleep(7000);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// TCP接続コールバック
        /// </summary>
        private static void TcpConnectCallback(IAsyncResult iar)
        {
            // The socket comes from AsyncState, not _socket. AreConnectDone is a static field, so
            // a single handle is shared by every instance of this class.
            try
            {
                ((Socket)iar.AsyncState).EndConnect(iar);
            }
            catch
            {
                // 受信エラーでもなにもしない
            }
            finally
            {
                // Set in finally so TcpSocketConnect stops waiting on success and failure alike.
                AreConnectDone.Set();
            }
        }

        /// <summary>
        /// ソケットを切断します。
        /// </summary>
        private void TcpSocketDisconnect()
        {
            // Reached from the worker, from TcpSendPacket and from Close. It swallows every
            // exception, so teardown never throws to its caller.
            try
            {
                if (_socket != null)
                {
                    if (_socket.Connected)
                    {
                        _socket.Shutdown(SocketShutdown.Both);
                        // Close takes its timeout in seconds, so SocketTimeout in milliseconds is
                        // rounded up: 10000 ms gives 10 s and 1500 ms gives 2 s.
                        _socket.Close((SocketTimeout + 999) / 1000);
                        LocalEndPoint = null;
                    }
                    // Passed on for any non-null socket, even one already disconnected;
                    // OnConnectionLost forwards it at most once per UnitConnected.
                    OnConnectionLost(EventArgs.Empty);
                    _socket = null;
                }
                // Also reached when _socket is already null, so repeated calls keep resetting the
                // state.
                ControlState = ControlState.Disconnected;
                UnitType = UnitType.Invalid;
            }
            catch
            {
            }
        }

        /// <summary>
        /// ユニットに設定値を送信します。
        /// </summary>
        /// <param name="abySendData">送信データ</param>
        /// <returns>正常に送信成功した場合はtrue、失敗した場合はfalse。</returns>
        private bool TcpSendPacket(byte[] abySendData)
        {
            try
            {
                // When the socket is not connected, nothing is sent and true is still returned.
                // The SocketEventWait that usually follows then returns false at its connection
                // check.
                if (_socket.Connected)
                {
                    _socket.Send(abySendData);
                }
            }
            catch (SocketException)
            {
                // A socket error drops the connection, and callers treat false as a failed
                // request.
                TcpSocketDisconnect();
                return false;
            }
            catch (Exception)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// 受信処理
        /// </summary>
        /// <param name="iar"></param>
        private void TcpAsyncReceiveCallback(IAsyncResult iar)
        {
            // 0 means the unit closed its end: the receive is then not re-armed (it would complete
            // at once with 0 again), and the keep alive fails and reconnects.
            var recv = -1;
            try
            {
                try
                {
                    // If EndReceive throws, for example after the socket was closed, recv stays -1
                    // and the finally block re-arms only if the socket still reports connected.
                    recv = _socket.EndReceive(iar);
                }
                catch
                {
                    return;
                }

                if (recv == 0)
                {
                    return;
                }

                // Copies out just the received bytes, because the next receive reuses
                // _abyTcpRcvBuffer.
                var data = new byte[recv];
                for (var i = 0; i < data.Length; i++)
                {
                    data[i] = _abyTcpRcvBuffer[i];
                }

                // While this is false, SendParameters adds its input to _sendCommandTmp instead of
                // sending.
                _receivedFlag = false;
                RcvDataAnalyze(data);
                _receivedFlag = true;
            }
            catch
            {
                // 受信エラーでもなにもしない
            }
            finally
            {
                // Re-armed before the drain loop, because each queued send blocks in
                // ModifyParameter until its reply, and that reply can arrive only through the
                // receive armed here.
                if (recv != 0 && _socket != null && _socket.Connected)
                {
                    try
                    {
                        _iarTcpReceive = _socket.BeginReceive(_abyTcpRcvBuffer, 0, _abyTcpRcvBuffer.Length, SocketFlags.None, TcpAsyncReceiveCallback, null);
                        // After a receive, the queued parameters are sent, oldest first, one at a
                        // time until the queue is empty. _sendedFlag keeps a second callback (such
                        // as the reply to the send in progress) from starting another send before
                        // SendParameters has finished.
                        while (_receivedFlag && (_sendCommandTmp != null) && _sendedFlag)
                        {
                            _sendedFlag = false;
                            SendParameters(new List<KeyValuePair<int, short>> { _sendCommandTmp.ElementAt(0) });
                        }
                    }
                    catch (Exception)
                    {
                        //do nothing
                    }
                }
            }
        }
        #endregion

        #region "ユニットとの通信"

        /// <summary>
        /// ユニットタイプを取得します。
        /// </summary>
        /// <returns>成功すればtrue、失敗すればfalse。</returns>
        private bool GetUnitInformation()
        {
            // Cleared first, so a missing or undefined reply leaves the type Invalid.
            UnitType = UnitType.Invalid;
            var sendCommand = CommandUtility.CreatePacket(CommandType.RequestUnitInformation, null);
            _areRcvUnitInformation.Reset();
            if (TcpSendPacket(sendCommand) == false)
            {
                return false;
            }

            if (SocketEventWait(_areRcvUnitInformation, SocketTimeout, true, "GetUnitType") == false)
            {
                return false;
            }

            // A unit is accepted when UnitType equals some listed type other than Invalid. A list
            // holding only Invalid, as by default, rejects every unit, so AddAcceptUnitType must
            // be called before connecting.
            if (AcceptUnitTypes.Where(type => type != UnitType.Invalid).All(type => type != UnitType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユニットの全パラメータを取得します。
        /// </summary>
        /// <returns>成功すればtrue、失敗すればfalse。</returns>
        private bool GetUnitAllParameter()
        {
            var sendCommand = CommandUtility.CreatePacket(CommandType.RequestGetAllParameters, null);
            _areRcvAllParameters.Reset();
            if (TcpSendPacket(sendCommand) == false)
            {
                return false;
            }

            // The initial parameter read waits a fixed 10000 ms, whatever SocketTimeout is.
            return SocketEventWait(_areRcvAllParameters, 10000, true, "GetAllParameters");
        }

        /// <summary>
        /// ユニットタイプ、ユニットパラメータを取得します。
        /// </summary>
        /// <returns>成功ならtrue、失敗ならfalseを返却します。</returns>
        private bool TcpGetAllInformations()
        {
            // Short-circuits: parameters are requested only after the unit type is accepted.
            return GetUnitInformation() && GetUnitAllParameter();
        }

        /// <summary>
        /// パラメータ変更命令の送信
        /// </summary>
        private bool TcpSendComamnd_ModifyParameter()
        {
            // An absent or empty list fails the request, and SendCommandAction then drops the
            // connection.
            if (_sendParameterList == null)
            {
                return false;
            }

            if (_sendParameterList.Count < 1)
            {
                return false;
            }

            // パラメータ変更
            if (_sendParameterList.Count == 1)
            {
                // 単一パラメータ変更
                var buffData = new ushort[2];
                // A single change has the payload [key, value], each cast to 16 bits.
                buffData[0] = (ushort)_sendParameterList[0].Key;
                buffData[1] = (ushort)_sendParameterList[0].Value;
                var sendCommand = CommandUtility.CreatePacket(CommandType.RequestChangeParameter, buffData);

                // Set before sending, so even a fast reply can be matched, and cleared on every
                // exit, so late replies match nothing.
                _lastSendParameter = _sendParameterList[0];
                _areRcvModifyParamSingle.Reset();
                if (TcpSendPacket(sendCommand) == false)
                {
                    _lastSendParameter = null;
                    return false;
                }
                var ret = SocketEventWait(_areRcvModifyParamSingle, SocketTimeout, true, "ModifySingleParameter");
                _lastSendParameter = null;
                return ret;
            }

            // 複数パラメータ変更
            var tmpParameterList = new List<short>();
            foreach (var item in _sendParameterList)
            {
                // A multiple change alternates key and value. The shorts are block-copied into
                // ushorts bit for bit, so a value of -2 is sent as 65534.
                tmpParameterList.Add((short)item.Key);
                tmpParameterList.Add((short)item.Value);
            }

            var sendData = new ushort[tmpParameterList.Count];
            System.Buffer.BlockCopy(tmpParameterList.ToArray(), 0, sendData, 0, System.Buffer.ByteLength(tmpParameterList.ToArray()));
            var sendCommands = CommandUtility.CreatePacket(CommandType.RequestChangeMultipleParameter, sendData);

            // The reply is matched on the last entry only, so that entry decides when the whole
            // change counts as acknowledged.
            _lastSendParameter = _sendParameterList[_sendParameterList.Count - 1];
            _areRcvModifyParamMultiple.Reset();
            if (TcpSendPacket(sendCommands) == false)
            {
                _lastSendParameter = null;
                return false;
            }
            var ret1 = SocketEventWait(_areRcvModifyParamMultiple, SocketTimeout, true, "ModifyMultipleParameter");
            _lastSendParameter = null;
            return ret1;
        }

        /// <summary>
        /// フラッシュメモリ格納イベントをロードします。
        /// </summary>
        private bool TcpSendCommand_EventMemoryLoad()
        {
            // The payload is the memory number followed by the FS number, as 16-bit words.
            // Completion is signalled by the all-parameters reply, not by a status ack.
            var byToSend = CommandUtility.CreatePacket(CommandType.CallEventLoad, new[] { (ushort)_eventMemoryNumber, (ushort)_targetFsNumber });
            _areRcvAllParameters.Reset();
            return TcpSendPacket(byToSend) && SocketEventWait(_areRcvAllParameters, SocketTimeout, true, "EventMemoryLoad");
        }

        /// <summary>
        /// イベントデータをフラッシュメモリに保存します。
        /// </summary>
        private bool TcpSendCommand_EventMemorySave()
        {
            // Completion is any status reply; the handle is reset just before sending so that an
            // older ack cannot count.
            var byToSend = CommandUtility.CreatePacket(CommandType.CallEventSave, new[] { (ushort)_eventMemoryNumber });
            _areRcvCommandAck.Reset();
            return TcpSendPacket(byToSend) && SocketEventWait(_areRcvCommandAck, SocketTimeout, true, "EventMemorySave");
        }

        /// <summary>
        /// 接続状態維持コマンド
        /// </summary>
        private bool TcpSendCommand_KeepAlive()
        {
            // Sent by the worker whenever no GUI request arrives within KeepAliveTimespan; the
            // unit answers with a status reply.
            var sendCommand = CommandUtility.CreatePacket(CommandType.CheckAlive, null);
            _areRcvCommandAck.Reset();
            return TcpSendPacket(sendCommand) && SocketEventWait(_areRcvCommandAck, SocketTimeout, true, "KeepAlive");
        }

        /// <summary>
        /// 保存されたイベントの生データを受信します。
        /// </summary>
        private bool TcpSendComnnad_EventReadRaw()
        {
            // Waits for the event data frame, which TcpRcvCommand_ResponseEventReadRawData stores
            // in _eventMemoryRawData.
            var sendCommand = CommandUtility.CreatePacket(CommandType.RequestEventDataLoad, new[] { (ushort)_eventMemoryNumber });
            _areRcvEventReadRawData.Reset();
            return TcpSendPacket(sendCommand) && SocketEventWait(_areRcvEventReadRawData, SocketTimeout, true, "EventDataReadRaw");
        }

        /// <summary>
        /// イベント生データをフラッシュメモリに復元します。
        /// </summary>
        private bool TcpSendCommand_EventRestoreRaw()
        {
            // The payload is the memory number followed by every word of _eventMemoryRawData,
            // which RestoreSavedEventData sets.
            var buffData = new List<ushort> { (ushort)_eventMemoryNumber };
            buffData.AddRange(_eventMemoryRawData);
            var sendCommand = CommandUtility.CreatePacket(CommandType.RequestEventDataSave, buffData.ToArray());
            _areRcvCommandAck.Reset();
            return TcpSendPacket(sendCommand) && SocketEventWait(_areRcvCommandAck, SocketTimeout, true, "EventDataRestoreRaw");
        }

        /// <summary>
        /// AllParameter要求コマンド
        /// </summary>
        private bool TcpSendCommand_GetAllParameters()
        {
            // The same request as the initial read, but bounded by SocketTimeout rather than a
            // fixed 10000 ms.
            var sendCommand = CommandUtility.CreatePacket(CommandType.RequestGetAllParameters, null);
            _areRcvAllParameters.Reset();
            return TcpSendPacket(sendCommand) && SocketEventWait(_areRcvAllParameters, SocketTimeout, true, "GetAllParameters");
        }
        #endregion

        #region "受信データ分析処理"

        /// <summary>
        /// 受信が完了したデータを分析処理します。
        /// </summary>
        /// <param name="data">受信したデータ。ヘッダーを含む。</param>
        private void RcvDataAnalyze(byte[] data)
        {
            // Bytes accumulate across receives, since one TCP read may hold part of a frame or
            // several frames.
            _reciveBuffer.AddRange(data);
            while (_reciveBuffer.Count != 0)
            {
                CommandHeader header;
                try
                {
                    // If Bytes2Header throws, for example when fewer bytes than a header are
                    // buffered, parsing stops until more data arrives.
                    header = CommandUtility.Bytes2Header(_reciveBuffer.ToArray(), 0);
                }
                catch (IndexOutOfRangeException)
                {
                    break;
                }
                catch (Exception)
                {
                    break;
                }

                // A frame is the header plus Length 16-bit words, so Length 2 needs HeaderSize + 4
                // bytes. A shorter buffer is kept whole for the next receive.
                if (_reciveBuffer.Count < (CommandUtility.HeaderSize + (header.Length * 2)))
                {
                    return;
                }

                // 受信データはコマンド単位で保存してある。
                switch (header.CommandType)
                {
                    // Each handler reads its payload from offset HeaderSize of _reciveBuffer, so
                    // it must run before the frame is removed below.
                    case CommandType.ResponseUnitInformation:
                        TcpRcvCommand_ResponseUnitInformation();
                        break;

                    case CommandType.ResponseGetAllParameters:
                        TcpRcvCommand_ResponseGetAllParameters(header);
                        break;

                    case CommandType.ResponseChangeParameter:
                        TcpRcvCommand_ResponseChangeParameter();
                        break;

                    case CommandType.ResponseChangeMultipleParameter:
                        TcpRcvCommand_ResponseChangeMultipleParameter(header);
                        break;

                    // Any status reply releases whoever waits on _areRcvCommandAck; keep alive,
                    // event save and raw restore all share this handle.
                    case CommandType.ResponseCommadStatus:
                        _areRcvCommandAck.Set();
                        break;

                    case CommandType.ResponseEventDataLoad:
                        TcpRcvCommand_ResponseEventReadRawData(header);
                        break;

                    default:
                        // An unknown command is answered with an error status and then skipped
                        // like any other frame.
                        TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Error }));
                        break;
                }
                try
                {
                    // Removes exactly the frame just handled, leaving any following frame at
                    // offset 0 for the next pass.
                    _reciveBuffer.RemoveRange(0, CommandUtility.HeaderSize + (header.Length * 2));
                }
                catch (ArgumentException)
                {
                }
            }
        }

        /// <summary>
        /// ユニットタイプ受信コマンド解析処理
        /// </summary>
        private void TcpRcvCommand_ResponseUnitInformation()
        {
            // The unit type is the first 16-bit word after the header. Only a value that is a
            // defined UnitType is stored, and the status sent back tells the unit which case
            // applied.
            var value = BitConverter.ToInt16(_reciveBuffer.ToArray(), CommandUtility.HeaderSize);
            if (Enum.IsDefined(typeof(UnitType), (int)value))
            {
                UnitType = (UnitType)value;
                TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Success }));
            }
            else
            {
                TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Error }));
            }

            // Signalled in both cases. GetUnitInformation then decides acceptance from UnitType,
            // which an undefined value leaves Invalid.
            _areRcvUnitInformation.Set();
        }

        /// <summary>
        /// パラメータ受信解析
        /// </summary>
        private void TcpRcvCommand_ResponseGetAllParameters(CommandHeader header)
        {
            // Length words are copied as shorts straight from the frame: Length 3 copies the 6
            // bytes after the header into a 3-entry array.
            short[] buff = new short[header.Length];
            System.Buffer.BlockCopy(_reciveBuffer.ToArray(), CommandUtility.HeaderSize, buff, 0, header.Length * 2);
            // The event runs on the receive thread before the ack and the signal, so a slow
            // handler delays the request waiting for this reply.
            OnAllParameterRecived(new AllParameterReceivedEventArgs(buff));
            TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Success }));
            _areRcvAllParameters.Set();
        }

        /// <summary>
        /// 単一パラメータ変更受信コマンド解析
        /// </summary>
        private void TcpRcvCommand_ResponseChangeParameter()
        {
            var buff = new ushort[2];
            // The payload is one key word and one value word. The value word is read as a short,
            // so 65535 becomes -1.
            Buffer.BlockCopy(_reciveBuffer.ToArray(), CommandUtility.HeaderSize, buff, 0, 4);
            var lastRcvValue = new KeyValuePair<int, short>(buff[0], (short)buff[1]);
            // The single-change wait is released only when the reply's key equals the key last
            // sent. With nothing pending, the fallback int.MinValue matches no 16-bit key, so an
            // unsolicited change only raises the event.
            if ((buff[0] == (_lastSendParameter?.Key ?? int.MinValue)) && (lastRcvValue.Key == (_lastSendParameter?.Key ?? int.MinValue)))
            {
                _areRcvModifyParamSingle.Set();
            }
            // ParameterChanged fires for every such reply, matched or not, and the unit is always
            // acknowledged with success.
            OnParameterChenged(new ParameterChangedEventArgs(lastRcvValue));
            TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Success }));
        }

        /// <summary>
        /// 複数パラメータ変更受信コマンド解析
        /// </summary>
        private void TcpRcvCommand_ResponseChangeMultipleParameter(CommandHeader header)
        {
            var buff = new ushort[header.Length];
            Buffer.BlockCopy(_reciveBuffer.ToArray(), CommandUtility.HeaderSize, buff, 0, header.Length * 2);
            var parameters = new List<KeyValuePair<int, short>>();
            // Payload words come in key, value pairs: words [7, 100, 8, 65535] become (7, 100) and
            // (8, -1).
            for (var i = 0; i < buff.Length; i += 2)
            {
                parameters.Add(new KeyValuePair<int, short>(buff[i + 0], (short)buff[i + 1]));
            }
            // Only the last pair is compared, on both key and value, against the last entry that
            // TcpSendComamnd_ModifyParameter sent.
            if ((parameters[parameters.Count - 1].Key == (_lastSendParameter?.Key ?? int.MinValue)) &&
                (parameters[parameters.Count - 1].Value == (_lastSendParameter?.Value ?? int.MinValue)))
            {
                _areRcvModifyParamMultiple.Set();
            }
            OnMultipleParameterRecived(new MultipleParameterReceivedEventArgs(parameters));
            TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Success }));
        }

        /// <summary>
        /// イベント生データ受信コマンド解析
        /// </summary>
        private void TcpRcvCommand_ResponseEventReadRawData(CommandHeader header)
        {
            // A new array is stored for each reply and is signalled before the ack;
            // GetSavedEventData returns it once the worker reports success.
            _eventMemoryRawData = new ushort[header.Length];
            Buffer.BlockCopy(_reciveBuffer.ToArray(), CommandUtility.HeaderSize, _eventMemoryRawData, 0, header.Length * 2);
            _areRcvEventReadRawData.Set();
            TcpSendPacket(CommandUtility.CreatePacket(CommandType.ResponseCommadStatus, new ushort[] { (ushort)AckStatus.Success }));
        }
        #endregion

        #region "GUIから呼び出すメソッド"

        /// <summary>
        /// パラメータ変更命令を受付、ユニットからのレスポンスを待機します。
        /// </summary>
        /// <param name="parameterList">パラメータリスト。命令の設定値が入っています</param>
        /// <param name="waitMessageFunction">
        /// void型非同期で実行するコールバック関数。ユニットからのレスポンスを1/20秒毎に待機しています。
        /// 1秒以上かかる場合はこのイベントが発火するので、GUIからメッセージを出したい場合はここに格納して下さい。
        /// </param>
        /// <returns>ユニットから正常に所得できればtrue、受付ができなかった場合、レスポンスが得られなかった場合にはfalseを返却します</returns>
        public bool ModifyParameter(List<KeyValuePair<int, short>> parameterList, Action waitMessageFunction = null)
        {
            // Checked on the caller's thread. The arguments are written before _areSendRequestGui
            // is set, so the worker reads them only after its wait returns. SocketTimeout covers
            // both the pickup and the unit's reply: 10000 ms runs as 20 slices of 500 ms, and
            // waitMessageFunction runs once after the fifth empty slice.
            if (_socket == null || _socket.Connected == false)
            {
                return false;
            }
            _sendCommandDetail = CommandDetail.ModifyParameter;
            _sendParameterList = parameterList;
            _areSendCompleteGui.Reset();
            _areSendRequestGui.Set();
            return SocketEventWait(_areSendCompleteGui, SocketTimeout, true, "ModifyParameterFromGUI", waitMessageFunction);
        }

        /// <summary>
        /// パラメータ全取得命令を受付、ユニットからのレスポンスを待機します。
        /// </summary>
        /// <returns>ユニットから正常に所得できればtrue、受付ができなかった場合、レスポンスが得られなかった場合にはfalseを返却します</returns>
        public bool GetAllParameters()
        {
            // The parameters themselves arrive through AllParameterReceived; the return value
            // reports only whether the unit replied in time.
            if (_socket == null || _socket.Connected == false)
            {
                return false;
            }
            _sendCommandDetail = CommandDetail.AllParameters;
            _areSendCompleteGui.Reset();
            _areSendRequestGui.Set();
            return SocketEventWait(_areSendCompleteGui, SocketTimeout, true, "GetAllParametersFromGUI");
        }

        /// <summary>
        /// フラッシュメモリ格納イベントをロードする命令を受付、ユニットからのレスポンスを待機します。
        /// </summary>
        /// <param name="eventMemoryId">フラッシュメモリ格納イベントの番号（0～9）。配列指定です。-1は設定されていない場合に使用するので無効。</param>
        /// <param name="targetFsId">設定しているFS番号。配列指定です。-1はFS設定なしの場合に使用するので無効。</param>
        /// <returns>ユニットから正常に所得できればtrue、受付ができなかった場合、レスポンスが得られなかった場合にはfalseを返却します</returns>
        public bool EventMemoryLoad(int eventMemoryId, int targetFsId)
        {
            // Both ids are cast to ushort when the packet is built, so -1 is sent as 65535.
            if (_socket == null || _socket.Connected == false)
            {
                return false;
            }
            _sendCommandDetail = CommandDetail.EventLoad;
            _eventMemoryNumber = eventMemoryId;
            _targetFsNumber = targetFsId;
            _areSendCompleteGui.Reset();
            _areSendRequestGui.Set();
            return SocketEventWait(_areSendCompleteGui, SocketTimeout, true, "EventMemoryLoadFromGUI");
        }

        /// <summary>
        /// フラッシュメモリ格納イベントを保存する命令を受付、ユニットからのレスポンスを待機します。
        /// </summary>
        /// <param name="eventMemoryId">フラッシュメモリ格納イベントの番号（0～9）。配列指定です。</param>
        /// <returns>ユニットから正常に所得できればtrue、受付ができなかった場合、レスポンスが得られなかった場合にはfalseを返却します</returns>
        public bool EventMemorySave(int eventMemoryId)
        {
            // The result reflects only a status reply from the unit within SocketTimeout.
            if (_socket == null || _socket.Connected == false)
            {
                return false;
            }
            _sendCommandDetail = CommandDetail.EventSave;
            _eventMemoryNumber = eventMemoryId;
            _areSendCompleteGui.Reset();
            _areSendRequestGui.Set();
            return SocketEventWait(_areSendCompleteGui, SocketTimeout, true, "EventMemorySaveFromGUI");
        }

        /// <summary>
        /// ユニットからイベント保存データを受信します。
        /// </summary>
        /// <param name="memoryNumber">フラッシュメモリ格納イベントの番号（0～9）。配列指定です。</param>
        /// <exception cref="System.Exception">例外：ツールが接続されていないときはExceptionをスローする</exception>
        /// <exception cref="System.Exception">例外：通信に失敗したときはExceptionをスローする</exception>
        /// <returns>ユニットから正常に所得できればtrue、受付ができなかった場合、レスポンスが得られなかった場合にはfalseを返却します</returns>
        [CLSCompliant(false)]
        public ushort[] GetSavedEventData(int memoryNumber)
        {
            // Unlike the methods above, this one throws on failure instead of returning false.
            if (_socket == null || _socket.Connected == false)
            {
                throw new Exception("接続されていません。");
            }
            _sendCommandDetail = CommandDetail.EventRawRcv;
            _eventMemoryNumber = memoryNumber;
            _areSendCompleteGui.Reset();
            _areSendRequestGui.Set();

            if (SocketEventWait(_areSendCompleteGui, SocketTimeout, true, "GetSavedEventData"))
            {
                // The receive thread stored the array before it signalled, so it holds the reply
                // to this request.
                return _eventMemoryRawData; //通信が上手くいったときはこっち
            }
            else
            {
                throw new Exception("受信失敗。");
            }
        }

        /// <summary>
        /// ユニットにイベント保存データを送信します。
        /// </summary>
        /// <param name="memoryNumber">フラッシュメモリ格納イベントの番号（0～9）。配列指定です。</param>
        /// <exception cref="System.Exception">例外：ツールが接続されていないときはExceptionをスローする</exception>
        /// <exception cref="System.Exception">例外：通信に失敗したときはExceptionをスローする</exception>
        /// <returns>ユニットから正常に所得できればtrue、受付ができなかった場合、レスポンスが得られなかった場合にはfalseを返却します</returns>
        [CLSCompliant(false)]
        public bool RestoreSavedEventData(int memoryNumber, ushort[] eventData)
        {
            // Throws when not connected; after that, failure is reported as false. The worker
            // reads eventData itself when building the packet, while this call is still waiting.
            if (_socket == null || _socket.Connected == false)
            {
                throw new Exception("接続されていません。");
            }
            _sendCommandDetail = CommandDetail.EventRawSend;
            _eventMemoryNumber = memoryNumber;
            _eventMemoryRawData = eventData;
            _areSendCompleteGui.Reset();
            _areSendRequestGui.Set();
            return SocketEventWait(_areSendCompleteGui, SocketTimeout, true, "RestoreSavedEventData");
        }
        #endregion

        #region "イベント"

        /// <summary>
        /// 全パラメータ情報を受信したときに発生するイベント
        /// </summary>
        public event EventHandler<AllParameterReceivedEventArgs> AllParameterReceived;

        /// <summary>
        /// パラメータ情報が変わったときに発生するイベント
        /// </summary>
        public event EventHandler<ParameterChangedEventArgs> ParameterChanged;

        /// <summary>
        /// 複数のパラメータ情報を受信したときに発生するイベント
        /// </summary>
        public event EventHandler<MultipleParameterReceivedEventArgs> MultipleParameterReceived;

        /// <summary>
        /// ユニットと接続したときに発生するイベント
        /// </summary>
        protected virtual void OnUnitConnected()
        {
            // Raised on the worker thread before the unit type is checked. It arms restartGui so
            // that the next disconnect reports ConnectionLost.
            UnitConnected?.Invoke(this, new EventArgs());
            restartGui = true;
        }

        /// <summary>
        /// ユニットとの接続を失ったときに発生するイベント
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnConnectionLost(EventArgs e)
        {
            // Called from TcpSocketDisconnect, so it can run on the worker thread or on the thread
            // calling Close.
            if (restartGui)
            {
                ConnectionLost?.Invoke(this, e);
                restartGui = false;
            }
        }

        /// <summary>
        /// 接続後の初期化が完了した時に発生するイベント
        /// </summary>
        protected virtual void OnConnectionInitialized()
        {
            // Raised on the worker thread once the type and parameters are read, just before
            // ControlState becomes Connected.
            ConnectionInitialized?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 全パラメータを受信したときのイベントハンドラ。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAllParameterRecived(AllParameterReceivedEventArgs e)
        {
            // Raised on the receive thread for the initial read as well as for later
            // GetAllParameters and EventMemoryLoad replies.
            AllParameterReceived?.Invoke(this, e);
        }

        /// <summary>
        /// パラメータ情報が変わった場合に発生するイベントのハンドラ。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnParameterChenged(ParameterChangedEventArgs e)
        {
            // Raised on the receive thread for every single-parameter reply.
            ParameterChanged?.Invoke(this, e);
        }

        /// <summary>
        /// 複数のパラメータを受信したときのイベントハンドラ。
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnMultipleParameterRecived(MultipleParameterReceivedEventArgs e)
        {
            // Raised on the receive thread with every pair from a multiple-parameter reply.
            MultipleParameterReceived?.Invoke(this, e);
        }
        #endregion

        /// <summary>
        /// イベントを待機します
        /// </summary>
        /// <param name="areEvent"></param>
        /// <param name="nTimeout"></param>
        /// <param name="bRequireConnected"></param>
        /// <param name="strIdentifier"></param>
        /// <param name="waitMessageFunction"></param>
        /// <returns></returns>
        private bool SocketEventWait(AutoResetEvent areEvent, int nTimeout, bool bRequireConnected, string strIdentifier,
            Action waitMessageFunction = null)
        {
            // Splits nTimeout into 20 slices so that the permission and connection checks run
            // between them. 10000 ms gives 500 ms slices; below 20 ms the slice is set to 1 ms, so
            // the whole wait lasts about 20 ms.
            var retryCount = 20;
            var waitTime = nTimeout / retryCount;
            if (waitTime <= 0)
            {
                waitTime = 1;
            }

            while (true)
            {
                // Close and a cleared ConnectPermission end any wait at the next slice.
                if (ConnectPermission == false)
                {
                    return false;
                }

                if (bRequireConnected)
                {
                    // When a send has failed and the socket was dropped, this returns false within
                    // one slice instead of waiting fenvelia reply that cannot arrive.
                    if (_socket == null || _socket.Connected == false)
                    {
                        return false;
                    }
                }

                // WaitOne consumes the signal of the AutoResetEvent, so one signal releases one
                // waiter.
                if (areEvent.WaitOne(waitTime, false))
                {
                    break;
                }

                retryCount--;
                if (retryCount <= 0)
                {
                    return false;
                }

                // retryCount reaches 15 after five empty slices, 2.5 s at 500 ms each; the message
                // callback then runs once, on the waiting thread.
                if (retryCount == 15)
                {
                    waitMessageFunction?.Invoke();
                }
            }
            return true;
        }

        /// <summary>
        /// デバッグ用ログ出力
        /// </summary>
        /// <param name="strLog"></param>
        [Conditional("DEBUG")]
        private static void DebugLogOut(string strLog)
        {
            // ConditionalAttribute removes calls to this method from builds without DEBUG defined.
            if (strLog.Contains("[TIME]"))
            {
                strLog = strLog.Replace("[TIME]", $"[{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff}] ");
            }
        }

        /// <summary>
        /// Invalid is refused because it is the placeholder that GetUnitInformation ignores. The
        /// placeholder is put back if the exposed list was emptied from outside. Duplicates are not
        /// checked.
        /// </summary>
        public void AddAcceptUnitType(UnitType unitType)
        {
            if (unitType == UnitType.Invalid)
            {
                throw new ArgumentException();
            }

            if (AcceptUnitTypes.Count == 0)
            {
                AcceptUnitTypes.Add(UnitType.Invalid);
            }
            AcceptUnitTypes.Add(unitType);
        }

        /// <summary>
        /// Leaves just the Invalid placeholder, so no unit is accepted until a type is added again.
        /// </summary>
        public void ClearAcceptUnitTypes()
        {
            AcceptUnitTypes.Clear();
            AcceptUnitTypes.Add(UnitType.Invalid);
        }

        /// <summary>
        /// Sends the first parameter now and queues the rest in _sendCommandTmp, for the receive
        /// callback to send one by one after each reply. Called while a frame is being analysed, it
        /// queues everything instead.
        /// </summary>
        public void SendParameters(IEnumerable<KeyValuePair<int, short>> parameters)
        {
            //メソッドの同時実行を制御する。
            lock (_lockObject)
            {
                //通信可能か？
                if (_receivedFlag)
                {
                    //送ったコマンドのデータ領域
                    var firstCommand = new KeyValuePair<int, short>();

                    //2周目以降のコマンドを格納するリストを作成
                    var nextCommands = new List<KeyValuePair<int, short>>();

                    foreach (var d in parameters)
                    {
                        // Entries equal to the first in both key and value count as the first and
                        // are not queued: [(1,10),(2,20),(1,10)] sends (1,10) and queues (2,20).
                        if (d.Equals(parameters.ElementAt(0)))
                        {
                            firstCommand = d;
                        }
                        else
                        {
                            nextCommands.Add(d);
                        }
                    }

                    //今回送信したい命令と2周目以降の命令を分割
                    if (_sendCommandTmp != null)
                    {
                        // The entry being sent now is removed from the cache by key, so an older
                        // value of it cannot follow. The cache is cleared when nothing else is left.
                        var temp = DifferentCommand(firstCommand);
                        // With a cache of [(3,1),(4,2)] and a first entry of (3,5), the cache
                        // becomes [(4,2)]; had it held only (3,1), it would become null.
                        if (temp.Count == 0)
                        {
                            _sendCommandTmp = null;
                        }
                        else if (_sendCommandTmp.Count() > temp.Count())
                        {
                            _sendCommandTmp = temp;
                        }

                        // New entries are added when their key is not already cached; a newer
                        // value of a queued key replaces the cached one.
                        if (nextCommands.Count() > 0)
                        {
                            // With a cache of [(4,2)] and next entries [(4,9),(5,7)],
                            // DifferentCommand replaces (4,2) with (4,9) and returns (5,7), which
                            // is appended to give [(4,9),(5,7)].
                            var newCache = DifferentCommand(nextCommands);
                            if (newCache.Count > 0)
                            {
                                var newTmp = _sendCommandTmp.ToList();
                                foreach (var t in newCache)
                                {
                                    newTmp.Add(t);
                                }

                                _sendCommandTmp = newTmp;
                            }
                        }
                    }
                    else
                    {
                        if (nextCommands.Count() > 0)
                        {
                            _sendCommandTmp = nextCommands;
                        }
                    }

                    // Blocks under the lock until the unit acknowledges the first entry or
                    // SocketTimeout passes. The result is discarded, and the empty callback shows
                    // no message.
                    ModifyParameter(new List<KeyValuePair<int, short>> { firstCommand }, () =>
                    {
                    });
                }
                else if (_sendCommandTmp == null)
                {
                    // The whole input is queued, first entry included, because nothing is sent
                    // from here while _receivedFlag is false.
                    _sendCommandTmp = parameters;
                }
                else
                {
                    //搬送再設命令をコマンドキャッシュに格納
                    var temp = DifferentCommand(parameters);
                    if (temp.Count > 0)
                    {
                        var newTmp = _sendCommandTmp.ToList();
                        foreach (var t in temp)
                        {
                            newTmp.Add(t);
                        }

                        _sendCommandTmp = newTmp;
                    }
                }
                // Re-enables the drain loop in the receive callback after every call, whichever
                // branch ran.
                _sendedFlag = true;
            }
        }

        /// <summary>
        /// Returns the cached entries whose key is not the key of sendCommand.
        /// </summary>
        private List<KeyValuePair<int, short>> DifferentCommand(KeyValuePair<int, short> sendCommand)
        {
            // Leaves _sendCommandTmp unchanged; the caller decides whether to keep the filtered
            // list.
            var temp = new List<KeyValuePair<int, short>>();

            foreach (var s in _sendCommandTmp)
            {
                if (s.Key != sendCommand.Key)
                {
                    temp.Add(s);
                }
            }
            return temp;
        }

        /// <summary>
        /// Returns the entries whose key is not in the cache at all; an entry whose key is cached
        /// replaces the cached value.
        /// </summary>
        private List<KeyValuePair<int, short>> DifferentCommand(IEnumerable<KeyValuePair<int, short>> sendCommands)
        {
            var temp = new List<KeyValuePair<int, short>>();
            // Works on a copy and writes it back, so _sendCommandTmp becomes a List even when it
            // held the caller's enumerable.
            var cache = _sendCommandTmp?.ToList() ?? new List<KeyValuePair<int, short>>();

            foreach (var command in sendCommands)
            {
                var index = cache.FindIndex(value => value.Key == command.Key);
                if (index < 0)
                {
                    temp.Add(command);
                }
                else
                {
                    cache[index] = command;
                }
            }
            // Replaced values are stored even when the returned list is empty.
            _sendCommandTmp = cache;
            return temp;
        }

        /// <summary>
        /// 接続を閉じます。
        /// </summary>
        public void Close()
        {
            if (_threadClient != null)
            {
                if (_threadClient.IsAlive)
                {
                    // The socket is closed and ConnectionLost raised before the thread is told
                    // to end; its waits return within one slice once ConnectPermission is false.
                    // The wait handles are disposed only after the thread has ended.
                    _closeRequested = true;
                    ConnectPermission = false;
                    TcpSocketDisconnect();
                    // Join is skipped on the worker itself, for example when a handler it raised
                    // calls Close, because a thread cannot wait for its own end.
                    if (Thread.CurrentThread != _threadClient)
                    {
                        _threadClient.Join();
                    }
                }
            }
            // Set again here for the case where the thread had already ended before Close.
            ControlState = ControlState.Disconnected;
            UnitType = UnitType.Invalid;
            // The handles are disposed last, when no thread can wait on them any more.
            // AreConnectDone is static and is left for other instances.
            _areSendRequestGui.Dispose();
            _areSendCompleteGui.Dispose();
            _areRcvModifyParamSingle.Dispose();
            _areRcvModifyParamMultiple.Dispose();
            _areRcvEventReadRawData.Dispose();
            _areRcvCommandAck.Dispose();
            _areRcvUnitInformation.Dispose();
            _areRcvAllParameters.Dispose();
        }

        /// <summary>
        /// リソースを破棄します。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // Dispose(false) does no work, and _disposed makes any later Dispose skip Close.
            if (!_disposed)
            {
                if (disposing)
                {
                    Close();
                }
            }
            _disposed = true;
        }
    }
}
