// Stand-in for the Solnovan relay HTTP server: answers POST /solnovan_command?ip=<terminal>&t=<command>
// on 127.0.0.1 for the terminals added to it. A command the terminal does not finish within
// DirectWaitMilliseconds is answered Result=101 with a PackageId; RequestResult and DeletePackage
// then fetch and drop that answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SolnovanRelay
{
    public class Relay : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Terminal> _terminals = new Dictionary<string, Terminal>();
        private readonly Dictionary<int, Task<string>> _packages = new Dictionary<int, Task<string>>();
        private int _lastPackageId;

        public int Port { get; private set; }
        public int DirectWaitMilliseconds { get; set; } = 100;

        public Relay(int port = 0)
        {
            if (port == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            Port = port;
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public Terminal AddTerminal(string ip, string serialNumber)
        {
            Terminal terminal = new Terminal(serialNumber);
            lock (_terminals) { _terminals[ip] = terminal; }
            return terminal;
        }

        /// <summary>Answers still held for a later RequestResult.</summary>
        public int PendingPackages
        {
            get { lock (_packages) { return _packages.Count; } }
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            string reply = context.Request.Url.AbsolutePath == "/solnovan_command"
                ? Command(context.Request.QueryString["ip"], context.Request.QueryString["t"], Fields(body))
                : "Result=-106";
            byte[] data = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/plain";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        /// <summary>key=value lines of a request body.</summary>
        private static Dictionary<string, string> Fields(string body)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in body.Split('\n'))
            {
                int pos = line.IndexOf('=');
                if (pos > 0) { fields[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim(); }
            }
            return fields;
        }

        private string Command(string ip, string command, Dictionary<string, string> fields)
        {
            string packageText;
            fields.TryGetValue("PackageId", out packageText);
            int packageId;
            int.TryParse(packageText, out packageId);

            if (command == "RequestResult")
            {
                Task<string> answer;
                lock (_packages)
                {
                    if (!_packages.TryGetValue(packageId, out answer)) { return "Result=102"; }
                }
                return answer.IsCompleted ? answer.Result : string.Format("Result=101\tPackageId={0}", packageId);
            }
            if (command == "DeletePackage")
            {
                lock (_packages)
                {
                    return _packages.Remove(packageId) ? "Result=0" : "Result=102";
                }
            }

            Terminal terminal;
            lock (_terminals)
            {
                if (ip == null || !_terminals.TryGetValue(ip, out terminal)) { return "Result=-111"; }
            }
            Task<string> task = Task.Run(() => terminal.Execute(command, fields));
            if (task.Wait(DirectWaitMilliseconds)) { return task.Result; }
            lock (_packages)
            {
                packageId = ++_lastPackageId;
                _packages.Add(packageId, task);
            }
            return string.Format("Result=101\tPackageId={0}", packageId);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
