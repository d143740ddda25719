using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using WelteDor;
using WelteDor.Config;

namespace JalbeNia.Tests
{
    /// <summary>
    /// The service's worker joined as TaskMain joins it: its Config set as a loaded config would be,
    /// and the listener (with its VS200 managers) given that config.
    /// </summary>
    public sealed class Running : IDisposable
    {
        public TaskMain TaskMain { get; } = new TaskMain();
        public ThreadListener Listener { get; }
        public bool CloudLink { get; private set; }
        public int Port { get; }
        readonly List<Socket> _stations = new List<Socket>();

        public Running(Config config)
        {
            Port = config.Settings.ScanListenerPort;
            TaskMain.Config.Set(config, true);
            Listener = new ThreadListener(TaskMain);
            Listener.OnReportCloudConnection += b => CloudLink = b;
            Service(() => Listener.SetConfig(TaskMain.Config));
        }

        /// <summary>
        /// The service's workers start from threads without a synchronisation context, as in the
        /// service process; the test runner's own context is left out.
        /// </summary>
        static void Service(Action action)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        public Socket Station()
        {
            int count = Listener.ConnectedCount;
            Socket station = Site.Connect(Port);
            _stations.Add(station);
            Site.WaitFor(() => Listener.ConnectedCount > count, 10);
            return station;
        }

        /// <summary>
        /// A station's request past the licence check: the connection's ThreadSocket holds the
        /// device, lane and reader a received message sets, and the request runs as ReceiveXML runs it.
        /// </summary>
        public bool Behind(Socket station, string messageType, string inner, int lane, ReaderType readerType, out ErrorType errorType, out string error)
        {
            ThreadSocket threadSocket = LastSocket;
            // Its worker clears the message state when it starts, so the request waits for it.
            Site.WaitFor(() => (bool)typeof(ThreadSocket).GetField("_bRunning", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(threadSocket), 10);
            Set(threadSocket, "_deviceSN", Site.DeviceSN);
            Set(threadSocket, "_iLaneNo", lane);
            Set(threadSocket, "_readerType", readerType);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Site.Command(messageType, inner));
            Type requestBase = typeof(ThreadSocket).Assembly.GetType("JalbeNia.VS100.Request_Base");
            object request = requestBase.GetMethod("Create").Invoke(null, new object[] { messageType, null });
            object[] args = { readerType == ReaderType.Exit, doc, threadSocket, null, null };
            bool bOk = (bool)requestBase.GetMethod("Do").Invoke(request, args);
            errorType = (ErrorType)args[3];
            error = (string)args[4];
            return bOk;
        }

        public ThreadSocket LastSocket
        {
            get
            {
                List<ThreadSocket> sockets = (List<ThreadSocket>)typeof(ThreadListener).GetField("_threadSockets", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Listener);
                return sockets[sockets.Count - 1];
            }
        }

        public XElement Behind(Socket station, string messageType, string inner, int lane = 1, ReaderType readerType = ReaderType.Entry)
        {
            ErrorType errorType;
            string error;
            if (!Behind(station, messageType, inner, lane, readerType, out errorType, out error))
                throw new InvalidOperationException(errorType + ": " + error);
            return Site.Receive(station);
        }

        static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        public void Dispose()
        {
            foreach (Socket station in _stations)
                station.Close();
            Service(() => Listener.SetConfig(null));
        }
    }
}
