/*
 * Accepts TCP connections on the configured ScanListenerPort and hands each one to a ThreadSocket.
 * It also drives three VS200 managers whose lifetime follows SetConfig. SetConfig starts the
 * managers and, when the port is valid and has changed or the worker is idle, starts the
 * base-class worker. That worker's DoPersonalWork opens a Windows Firewall port, binds the socket
 * and loops on Accept, which issues BeginAccept and waits on _acceptDone until AcceptSocket
 * registers the new connection. Passing null to SetConfig stops the managers, closes the socket
 * and waits for every connection to leave. The lock on this instance guards the socket and the
 * connection list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NetFwTypeLib;
using WelteDor.Config;
using JalbeNia.VS200;
using JalbeNia.VS200.Tags;

namespace JalbeNia
{
    public class ThreadListener : ThreadBase
    {
        public delegate void ReportCloudConnection(bool bConnected);
        public event ReportCloudConnection OnReportCloudConnection;

        /// <summary>
        /// Signalled by AcceptSocket, or directly when BeginAccept cannot be issued, to release the
        /// wait in Accept.
        /// </summary>
        private ManualResetEvent _acceptDone = new ManualResetEvent(false);

        private Socket _listenerSocket;
        /// <summary>
        /// Zero until a config arrives. It is compared with the configured port to decide whether
        /// listening must restart.
        /// </summary>
        private int _iPort;
        private List<ThreadSocket> _threadSockets = new List<ThreadSocket>();
        VS200_Permanent_Manager _vS200_Permanent_Hub_Manager = new VS200_Permanent_Manager();
        VS200_Access_No_VS100_Manager _vS200_Access_No_VS100_Manager = new VS200_Access_No_VS100_Manager();
        VS200_Arrival_Departure _vS200_Arrival_Departure = new VS200_Arrival_Departure();

        public ThreadListener(TaskMain taskMain) : base(taskMain, "Listener") 
        {
            _iPort = 0;
            // Cloud connection changes from the hub manager are re-raised through this class's own
            // event, which TaskMain passes on to the pipe server.
            _vS200_Permanent_Hub_Manager.OnReportCloudConnection += vS200_Permanent_Hub_Manager_OnReportCloudConnection;
            _vS200_Permanent_Hub_Manager.OnConfirmVisitor += vs200_Permanent_Hub_Manager_OnConfirmVisitor;
        }

        private void vS200_Permanent_Hub_Manager_OnReportCloudConnection(bool bConnected)
        {
            if (OnReportCloudConnection != null)
            {
                OnReportCloudConnection(bConnected);
            }
        }

        private void vs200_Permanent_Hub_Manager_OnConfirmVisitor(TagConfirmVisitor tagConfirm, TagError tagError, out bool bDoConfirm)
        {
            bDoConfirm = false;

            // Without a listening socket nothing is confirmed. Otherwise connections are asked in
            // list order, and the first one that confirms ends the search, so later connections
            // are not asked.
            lock (this)
            {
                if (_listenerSocket == null)
                {
                    return;
                }

                foreach (ThreadSocket threadSocket in _threadSockets)
                {
                    bool dConfirm = false;
                    threadSocket.ConfirmVisitor(tagConfirm, tagError, out dConfirm);

                    if (dConfirm)
                    {
                        bDoConfirm = true;
                        break;
                    }
                }
            }
        }

        public void Add_Arrival_Departure(bool bExit, DateTime dt, long lVisitorRecordId)
        {
            _vS200_Arrival_Departure.Add(bExit, dt, lVisitorRecordId);
        }


        public void SetConfig(WelteDor.Config.Config config)
        {
            if (config == null)
            {
                _vS200_Arrival_Departure.Stop();
                _vS200_Access_No_VS100_Manager.Stop();
                _vS200_Permanent_Hub_Manager.Stop();
                this.StopListening();
                return;
            }

            _vS200_Permanent_Hub_Manager.SetConfig(config);
            _vS200_Access_No_VS100_Manager.Start();
            _vS200_Arrival_Departure.Start();

            // Same port and the worker already running: the managers were refreshed above, and
            // listening continues untouched.
            if (this._iPort == config.Settings.ScanListenerPort)
            {
                if (Running)
                {
                    return;
                }
            }

            // A new port, for example 5000 changing to 5001, first closes the old socket and all
            // its connections.
            if (_iPort != config.Settings.ScanListenerPort)
            {
                this.StopListening();  
            }

            lock (this)
            {
                _iPort = config.Settings.ScanListenerPort;
                // Only ports 2 to 65534 start the worker; 0, 1 and 65535 leave it idle.
                if (_iPort > 1 && _iPort < 65535)
                {
                    StartThread();
                }
            }
        }

        public int ConnectedCount
        {
            get
            {
                // Read without the lock, so the value is a snapshot that can change at once.
                return _threadSockets.Count;
            }
        }
        protected override bool CanStartThread()
        {
            return (_iPort > 0 && _iPort < 65535);
        }

        protected override void DoPersonalWork()
        {
            this.StartListening();

            // Accept loops internally while a socket exists and returns only once it is gone, so
            // the null check below then ends this loop.
            while (Running)
            {
                if (_listenerSocket == null)
                {
                    break;
                }

                Accept();
            }
        }

        public void StartListening()
        {
            if (_listenerSocket != null)
            {
                return;
            }

            // The firewall port must be opened first. If that fails, the socket stays null and
            // DoPersonalWork ends straight away.
            if (EnableFW() == false)
            {
                return;
            }


            lock (this)
            {
                IPAddress ipAddress = IPAddress.Any;
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, _iPort);
                _listenerSocket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                try
                {

                    _listenerSocket.Bind(localEndPoint);
                    // Allows a backlog of up to 100 pending connections.
                    _listenerSocket.Listen(100);
                }
                catch (Exception ex)
                {
                    // A bind or listen failure, for example the port already in use, closes and
                    // clears the socket so the worker loop exits.
                    this.StopListening();
                    string s = ex.Message;
                }
            }
        }

        private void Accept()
        {
            while (_listenerSocket != null)
            {
                // One BeginAccept per pass: reset the event, issue the accept, then wait until the
                // callback has handled the connection.
                _acceptDone.Reset();

                lock (this)
                {
                    if (_listenerSocket == null)
                    {
                        // The socket was closed in the meantime, so signal immediately; the wait
                        // below then returns and the loop ends.
                        _acceptDone.Set();
                    }
                    else
                    {
                        try
                        {
                            _listenerSocket.BeginAccept(
                                 new AsyncCallback(AcceptSocket),
                                 null);
                        }
                        catch (Exception ex)
                        {
                            _acceptDone.Set();
                            string s = ex.Message;
                        }
                    }
                }

                // Wait until a connection is made before continuing.
                _acceptDone.WaitOne();
            }
        }


        public void AcceptSocket(IAsyncResult ar)
        {
            lock (this)
            {
                // StopListening nulls the field under this same lock. A callback fired by closing
                // the socket therefore skips EndAccept and only signals the event.
                if (_listenerSocket != null)
                {
                    Socket handler = _listenerSocket.EndAccept(ar);

                    // The number passed is one more than the current count, for example 3 when two
                    // connections are held. After removals, numbers can repeat.
                    ThreadSocket threadSocket = new ThreadSocket(TaskMain, _threadSockets.Count + 1, this, handler);
                    _threadSockets.Add(threadSocket);
                    threadSocket.Start();
                }
            }

            // Signal the main thread to continue.
            _acceptDone.Set();
        }     

        private void StopListening()
        {
            lock (this)
            {
                if (_listenerSocket == null)
                {
                    return;
                }

                // Each connection is asked to stop while the lock is held; connections leave the
                // list through RemoveThreadSocket.
                foreach (ThreadSocket threadSocket in _threadSockets)
                {
                    threadSocket.Stop();
                }

                try
                {
                    _listenerSocket.Shutdown(SocketShutdown.Both);
                    Thread.Sleep(10);
                }
                catch (Exception exc)
                {
                    string s = exc.Message;
                }

                try
                {
                    _listenerSocket.Close();
                }
                catch (Exception exc)
                {
                    string s = exc.Message;
                }

                _listenerSocket = null;
            }

            // The wait runs after the lock is released, since RemoveThreadSocket takes the same
            // lock to shrink the list. It ends only when the list is empty.
            while (_threadSockets.Count > 0)
            {
                Thread.Sleep(50);
            }
        }

        public void RemoveThreadSocket(ThreadSocket threadSocket)
        {
            lock (this)
            {
                // Removing a connection that is not in the list does nothing.
                if (_threadSockets.IndexOf(threadSocket) > -1)
                {
                    _threadSockets.Remove(threadSocket);
                }
            }
        }

        private bool EnableFW()
        {
            INetFwMgr fwMgr = null;
            // Mono has no Windows Firewall COM manager: there is no port to open.
            if (Type.GetType("Mono.Runtime") != null)
                return true;
            try
            { 
                // The firewall manager is created through COM. On failure the reason is logged and
                // false is returned, so StartListening does not bind.
                fwMgr = (INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwMgr"));
            }
            catch (Exception ex)
            {
                this.TaskMain.WriteMessage(string.Format("Can't enable port {0} on windows firewall", this._iPort));
                this.TaskMain.WriteMessage(ex.Message);
                return false;
            }

            try
            {
                INetFwOpenPort port = (INetFwOpenPort)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWOpenPort"));
                INetFwProfile profile = fwMgr.LocalPolicy.CurrentProfile;
                // Opens the TCP port for all source addresses in the current firewall profile. Any
                // failure is logged and makes listening fail.
                port.Scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
                port.Enabled = true;
                port.Name = "SolnovanVisitorScanPort";
                port.Port = this._iPort;
                port.Protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
                profile.GloballyOpenPorts.Add(port);
            }
            catch (Exception ex)
            {
                this.TaskMain.WriteMessage(string.Format("Can't add port {0} to windows firewall", this._iPort));
                this.TaskMain.WriteMessage(ex.Message);
       
                return false;
            }

            return true;
        }
    }
}
